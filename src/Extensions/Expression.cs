namespace EvvaLin.Extensions
{
    /// <summary>
    /// A query condition, held as the text it was written in, such as "Name eq 'Theme'".
    /// </summary>
    public class Expression
    {
        public string Text { get; private set; }

        public static Expression Create(string text)
        {
            return new Expression { Text = text };
        }
    }
}
