public class AppConst
{
    /// <summary>
    /// True: start-up copies the plain files and assets load from Resources; false: the release
    /// path with zips, hot-update info and asset bundles.
    /// </summary>
    public static bool DebugMode = false;
}
