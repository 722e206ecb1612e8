namespace DrvSchool
{
    /// <summary>
    /// Type of Login.cardBridge; nothing calls a member of it.
    /// </summary>
    public class DllInvoke
    {
    }
}
