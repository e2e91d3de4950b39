namespace Obsalin
{
    /// <summary>
    /// The texts the tool shows the user.
    /// </summary>
    public class CT
    {
        public string SelectListBeforeStart { get; set; } = "Select a list to save into before starting.";
        public string Starting { get; set; } = "Starting";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string GetDetail { get; set; } = "Get detail";
        public string DuplicateData { get; set; } = "Duplicate data";
        public string Completed { get; set; } = "Completed";
    }

    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; set; } = new T();
    }

    /// <summary>
    /// Shares the one set of texts of BaseConfig&lt;CT&gt;.
    /// </summary>
    public class BaseConfig : BaseConfig<CT>
    {
    }
}
