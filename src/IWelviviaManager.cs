/*
 * Declares one asynchronous operation that turns an action request into an action response.
 */
using System.Threading.Tasks;
using Unibase.Core.Controllers;

namespace Welvivia.Managers
{
    public interface IWelviviaManager
    {
        Task<ActionResponse> Get(ActionRequest request);
    }
}
