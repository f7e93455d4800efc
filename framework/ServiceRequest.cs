using System.Dynamic;

namespace CysaRio.Framework
{
    public interface IServiceRequest
    {
        dynamic Data { get; }
    }

    public interface IServiceResponse
    {
        dynamic Data { get; }
        bool Success { get; set; }
        string Message { get; set; }
    }

    /// <summary>
    /// Data is an ExpandoObject: reading a member that was never set throws.
    /// </summary>
    public class ServiceRequest : IServiceRequest
    {
        public dynamic Data { get; } = new ExpandoObject();
    }

    public class ServiceResponse : IServiceResponse
    {
        public dynamic Data { get; } = new ExpandoObject();
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
