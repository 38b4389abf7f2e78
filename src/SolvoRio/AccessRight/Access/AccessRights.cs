namespace SolvoRio.AccessRight.Access
{
    /// <summary>
    /// What the signed-in user may do on a screen; the opener grants it (1 = allowed).
    /// </summary>
    public class AccessRights
    {
        public int Print = 0;
    }
}
