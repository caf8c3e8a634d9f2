// Stand-in for the Xamarin.Android runtime's ResourceIdManager (no Android runtime here):
// the one member that the generated Resource class calls. There are no library resource ids to update.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
