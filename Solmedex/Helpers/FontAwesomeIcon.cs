/*
 * Two one-character string constants, each written as a Unicode escape.
 */
namespace Solmedex.Helpers
{
    public static class FontAwesomeIcon
    {
        public const string ArrowRight = "\uf061";
        public const string ArrowLeft = "\uf060";
    }
}
