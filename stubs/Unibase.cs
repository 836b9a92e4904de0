// Stand-in for the hosting platform: keeps the forms in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Unibase.Core.Controllers;
using Unibase.Platform.Data;
using Unibase.Platform.Forms.Infos;

namespace Unibase.Core.Controllers
{
    public record RequestProperties(string FormKey, bool IsDivergent);

    public record ActionRequest(RequestProperties Properties, string User);

    public class ActionResponse
    {
        public bool IsError { get; set; }
        public string ResponseKey { get; set; }
        public object Result { get; set; }
    }
}

namespace Unibase.Platform.Data
{
    public class SelectResponse<T>
    {
        public List<T> Result { get; set; }
    }
}

namespace Unibase.Platform.Forms.Models
{
    public class Form
    {
        public string FormKey { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public string Version { get; set; }
        public int Language { get; set; }
    }
}

namespace Unibase.Platform.Forms.Infos
{
    public class Form
    {
        public Models.Form Model { get; set; }
    }
}

namespace Unibase.Platform.Items.Extensions
{
}

namespace Unibase.Platform.Managers
{
    public class FormFactory
    {
        private readonly List<Form> Forms = new();

        public Task<SelectResponse<Form>> Select(string formKey) =>
            Task.FromResult(new SelectResponse<Form> { Result = Forms.Where(form => form.Model.FormKey == formKey).ToList() });

        public void Insert(Form form) => Forms.Add(form);
    }

    public class PlatformFactory
    {
        public FormFactory Form { get; } = new();
    }

    public class PlatformService
    {
        public Task<ActionResponse> BuildResponse(object data, bool isDivergent) =>
            Task.FromResult(new ActionResponse { Result = data });
    }

    public class PlatformContext
    {
        public PlatformFactory Factory { get; } = new();
        public PlatformService Service { get; } = new();
    }

    public class BaseManager
    {
        public PlatformContext Platform { get; } = new();
    }
}

namespace Unibase.Platform.Services
{
    public static class LogService
    {
        public static void AddLog(Exception exception, string user) => Console.Error.WriteLine($"{user}: {exception}");
    }

    public static class ErrorService
    {
        public static string AddError(Exception Exception, object InnerData) => Guid.NewGuid().ToString();
    }
}
