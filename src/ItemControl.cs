public sealed class ItemControl : ControlBase
{
    private TintedBox box;
    private System.Collections.Generic.List<Element> elements;

    public ItemControl()
    {
        elements = new System.Collections.Generic.List<Element>();
        box = new TintedBox();
    }
}
