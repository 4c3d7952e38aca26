/*
 * Declares a callback that receives a message's properties as a string-keyed dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

public delegate void ExtensionMessageHandler(Dictionary<string, object> props);
