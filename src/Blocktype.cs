/// <summary>
/// An enumeration with no members.
/// </summary>
public enum Blocktype{}
