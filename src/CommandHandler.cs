/*
 * Declares a callback signature that receives a command's arguments as one string.
 */
using UnityEngine;

public delegate void CommandHandler(string args);
