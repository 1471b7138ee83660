/*
 * Runs the feature receivers against in-memory webs and checks their effect on the top navigation
 * bar and on the list collection. Each test builds its own web with SetUpWeb and wraps it through
 * PropertiesFor, so no state carries over between tests. The All Lists tests check where the added
 * link points and that deactivation removes every copy. The list tests check that each receiver
 * deletes only its own list and tolerates that list already being gone.
 */
using System.Collections.Generic;
using System.Linq;
using Example.ListDefinition;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Navigation;
using Xunit;

namespace Example.Tests
{
    public class FeatureReceiverTests
    {
        private static SPWeb SetUpWeb(string serverRelativeUrl, params string[] listTitles)
        {
            SPWeb web = new SPWeb(serverRelativeUrl);
            foreach (string title in listTitles)
            {
                web.Lists.Add(title);
            }
            return web;
        }

        // The host hands the web in through the feature, as from a command-line tool: there is
        // no request context.
        private static SPFeatureReceiverProperties PropertiesFor(SPWeb web)
        {
            return new SPFeatureReceiverProperties(new SPFeature(web));
        }

        /// <summary>
        /// "/sites/demo" must give "/sites/demo/_layouts/viewlsts.aspx?BaseType=1", while the root
        /// "/" must give "/_layouts/viewlsts.aspx?BaseType=1" with no doubled slash. The root case
        /// is what tests the joining of URL and path.
        /// </summary>
        [Theory]
        [InlineData("/sites/demo", "/sites/demo/_layouts/viewlsts.aspx?BaseType=1")]
        [InlineData("/", "/_layouts/viewlsts.aspx?BaseType=1")]
        public void AllListsActivationAddsTheLinkLast(string serverRelativeUrl, string expectedUrl)
        {
            SPWeb web = SetUpWeb(serverRelativeUrl);
            // A Home node is present first, so Last() proves the new link is appended after
            // existing nodes rather than merely filling an empty bar.
            web.Navigation.TopNavigationBar.AddAsLast(new SPNavigationNode("Home", serverRelativeUrl, false));

            new AllListsFeatureReceiver().FeatureActivated(PropertiesFor(web));

            SPNavigationNode last = web.Navigation.TopNavigationBar.Last();
            Assert.Equal("All Lists Deployed", last.Title);
            Assert.Equal(expectedUrl, last.Url);
        }

        [Fact]
        public void AllListsDeactivationRemovesEveryLinkOfThatTitle()
        {
            SPWeb web = SetUpWeb("/sites/demo");
            AllListsFeatureReceiver receiver = new AllListsFeatureReceiver();
            receiver.FeatureActivated(PropertiesFor(web));
            web.Navigation.TopNavigationBar.AddAsLast(new SPNavigationNode("Home", "/sites/demo", false));
            // After this second activation the bar holds All Lists Deployed, Home, All Lists
            // Deployed. Deactivation therefore has to remove both matching nodes and keep Home.
            receiver.FeatureActivated(PropertiesFor(web));

            receiver.FeatureDeactivating(PropertiesFor(web));

            Assert.Equal(new[] { "Home" }, web.Navigation.TopNavigationBar.Select(node => node.Title));
        }

        /// <summary>
        /// Each row pairs a receiver with the title of the list it deletes on deactivation.
        /// </summary>
        public static IEnumerable<object[]> ListReceivers()
        {
            yield return new object[] { new ExampleListFeatureReceiver(), "ExampleList" };
            yield return new object[] { new ExampleDocLibFeatureReceiver(), "ExampleDocLib" };
            yield return new object[] { new ExampleTaskFeatureReceiver(), "ExampleTask" };
        }

        [Theory]
        [MemberData(nameof(ListReceivers))]
        public void DeactivationDeletesTheFeaturesOwnList(SPFeatureReceiver receiver, string listTitle)
        {
            // Announcements precedes the feature's own list, so the check shows that only the
            // matching title is deleted.
            SPWeb web = SetUpWeb("/sites/demo", "Announcements", listTitle);

            receiver.FeatureDeactivating(PropertiesFor(web));

            Assert.Equal(new[] { "Announcements" }, web.Lists.Select(list => list.Title));

            // Without the list, deactivation passes it over.
            receiver.FeatureDeactivating(PropertiesFor(web));
            Assert.Equal(new[] { "Announcements" }, web.Lists.Select(list => list.Title));
        }
    }
}
