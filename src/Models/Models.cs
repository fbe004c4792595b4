namespace LanraTec.Models
{
    public class PracticeModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>The practice software the practice uses, such as "Best Practice".</summary>
        public string Package { get; set; }
    }

    public class PractitionerModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}

namespace LanraTec.Models.Enumerations
{
    /// <summary>The environment the programs run against.</summary>
    public enum CodeEnvironment
    {
        Production,
        Testing,
        Development
    }
}
