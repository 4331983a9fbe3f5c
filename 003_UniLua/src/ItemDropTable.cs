/// <summary>
/// Declares the ItemDropTable type with no fields or methods; it holds nothing.
/// </summary>
public class ItemDropTable {}
