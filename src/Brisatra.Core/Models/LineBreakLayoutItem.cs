namespace Brisatra.Core.Models;

/// <summary>
/// Forces a new row in a layout section.
/// Has no <c>widgetType</c> discriminator.
/// </summary>
public class LineBreakLayoutItem : LayoutItemBase {
  /// <summary>
  /// Unique discriminator; alone selects this class.
  /// </summary>
  public override string Type => "linebreak";

  /// <summary>
  /// Serialized as an explicit null widgetType.
  /// </summary>
  public override string? WidgetType => null;
}
