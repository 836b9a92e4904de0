/*
 * Sends one request per command-line argument, using it as the form key, and prints each response
 * as JSON.
 */
#:project src/Welvivia.csproj
using Newtonsoft.Json;
using Unibase.Core.Controllers;
using Welvivia.Managers;

var manager = new WelviviaManager();
foreach (var formKey in args)
{
    var response = await manager.Get(new ActionRequest(new RequestProperties(formKey, false), "example"));
    Console.WriteLine(JsonConvert.SerializeObject(response));
}
