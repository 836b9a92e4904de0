/*
 * Exercises the manager against the in-memory platform. One test sends two requests through the
 * same manager, then checks the returned data and the stored forms. The other sends a request
 * without properties and expects an error response that carries a key, not an exception.
 */
#:package xunit.v3@3.2.2
#:project ../src/Welvivia.csproj
using Unibase.Core.Controllers;
using Welvivia.Managers;
using Xunit;

namespace Welvivia.Tests
{
    public class WelviviaManagerTests
    {
        [Fact]
        public async Task GetInsertsPlaceholderFormOnceAndAnswersWithData()
        {
            var manager = new WelviviaManager();
            var response = await manager.Get(new ActionRequest(new RequestProperties("Orders", false), "tester"));
            // Both calls share one manager, so they share its form store.
            await manager.Get(new ActionRequest(new RequestProperties("Test", false), "tester"));
            Assert.Equal("value2", ((IDictionary<string, object>)response.Result)["key2"]);
            // Exactly one form keyed Test must be stored after both calls.
            Assert.Single((await manager.Platform.Factory.Form.Select("Test")).Result);
        }

        [Fact]
        public async Task GetFlagsErrorWhenRequestHasNoProperties()
        {
            var response = await new WelviviaManager().Get(new ActionRequest(null, "tester"));
            Assert.True(response.IsError);
            Assert.NotNull(response.ResponseKey);
        }
    }
}
