/// <summary>
/// Lists nineteen named socket positions, from body parts such as feet, hips and eyes to two weapon
/// slots.
/// </summary>
public enum AttachmentSockets {
    Root,
    LeftFoot,
    RightFoot,
    Pelvis,
    LeftHip,
    RightHip,
    MainHand,
    OffHand,
    Chest,
    Back,
    LeftShoulder,
    RightShoulder,
    Head,
    Mouth,
    LeftEye,
    RightEye,
    Overhead,
    MainWeapon,
    SecondaryWeapon
}
