/*
 * Handles a Get action by looking up forms for the request's form key and inserting a placeholder
 * form when none is found. It then builds the response from a fixed two-entry data object. Any
 * exception is logged and turned into an error response.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Unibase.Core.Controllers;
using Unibase.Platform.Data;
using Unibase.Platform.Forms.Infos;
using Unibase.Platform.Items.Extensions;
using Unibase.Platform.Managers;

namespace Welvivia.Managers
{
    internal class WelviviaManager : BaseManager, IWelviviaManager
    {
        public async Task<ActionResponse> Get(ActionRequest request)
        {
            var response = new ActionResponse();

            ExpandoObject data = new ExpandoObject();

            try
            {

                // A null or empty Result list counts as no form found and sends control to the
                // insert branch.
                SelectResponse<Form> form = await Platform.Factory.Form.Select(formKey: request.Properties.FormKey);

                if(form.Result != null && form.Result.Count!=0)
                {
                    Console.WriteLine("Hi");
                }
                else
                {
                   // The placeholder form uses fixed test values and does not use the requested
                   // form key.
                   var formInfo = new Form();
                    formInfo.Model = new Unibase.Platform.Forms.Models.Form();
                    formInfo.Model.FormKey = "Test";
                    formInfo.Model.Name = "Test";
                    formInfo.Model.Type = 1;
                    formInfo.Model.Version = "Test";
                    formInfo.Model.Language = 1;

                    Platform.Factory.Form.Insert(formInfo);

                }

                data.TryAdd("key1", "value1");
                data.TryAdd("key2", "value2");

                // This replaces the empty response created at the top; if anything throws earlier,
                // the catch block marks that empty response as an error instead.
                response = await Platform.Service.BuildResponse(data, request.Properties.IsDivergent);

            }
            catch (Exception exe)
            {
                // The cause is wrapped inside a new exception with a fixed message, so the log
                // entry keeps both.
                Unibase.Platform.Services.LogService.AddLog(new Exception("Workflow module execution error", exe), request.User);

                response.IsError = true;
                response.ResponseKey = Unibase.Platform.Services.ErrorService.AddError(Exception: exe, InnerData: request);
            }
            return response;

        }
    }
}
