namespace FineDecoration
{
    partial class CeilFieldNameHelper : FieldNameHelper
    {
    }
}
