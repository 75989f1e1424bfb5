/// <summary>
/// The scripts keep a MoveTo in a field and call nothing of it.
/// </summary>
public class MoveTo {
}
