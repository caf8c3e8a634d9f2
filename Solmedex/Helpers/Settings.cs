/*
 * One process-wide, settable static string whose default names a loopback host and port.
 */
namespace Solmedex.Helpers
{
    public static class Settings
    {
        public static string API_URL { get; set; } = "http://127.0.0.1:5080";
    }
}
