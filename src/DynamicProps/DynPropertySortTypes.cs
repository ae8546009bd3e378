/*
 * Three sort modes: default, natural, or by property sort attributes.
 */
namespace DynamicProps
{
    public enum DynPropertySortTypes
    {
        Default,
        Natural,
        UsePropertySortAttributes
    }
}
