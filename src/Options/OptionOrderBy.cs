namespace EvvaLin.Repositories
{
    /// <summary>
    /// The field a read is sorted by, and in which direction.
    /// </summary>
    public class OptionOrderBy
    {
        public enum OrderType
        {
            Ascendant,
            Descendant
        }

        public string FieldName { get; set; }
        public OrderType Order { get; set; }
    }
}
