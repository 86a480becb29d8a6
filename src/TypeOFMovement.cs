/// <summary>
/// Names the two kinds of movement, vertical and horizontal.
/// </summary>
public enum TypeOFMovement{vertical,horizontal}
