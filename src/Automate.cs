namespace QiToolkit.Classes
{
    /// <summary>
    /// The monitoring agent's details, shared process-wide.
    /// </summary>
    public static class Automate
    {
        public static string AgentID { get; set; }
    }
}
