/// <summary>
/// A bottle in a bottle pack; hit, it scores and goes as a Target does.
/// </summary>
public class Bottle : Target
{
}
