namespace LanraTec.Common
{
    public static class Constants
    {
        public static class Web
        {
            /// <summary>The End User Licence Agreement page.</summary>
            public const string EulaUrl = "https://www.lanratec.com/eula";
        }
    }
}
