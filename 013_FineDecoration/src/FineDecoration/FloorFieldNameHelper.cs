namespace FineDecoration
{
    partial class FloorFieldNameHelper : FieldNameHelper
    {
    }
}
