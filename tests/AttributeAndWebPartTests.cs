/*
 * Checks that the TargetList and TargetContentType attributes return the id they were given. Also
 * checks that each feature's wpEmpty web part still has no child controls after their creation is
 * forced.
 */
using System;
using System.Web.UI.WebControls.WebParts;
using VSeWSS;
using Xunit;

namespace Example.Tests
{
    public class AttributeAndWebPartTests
    {
        /// <summary>
        /// Tagged only carries both attributes so they can be read back by reflection.
        /// </summary>
        [TargetList("list-id")]
        [TargetContentType("0x0100")]
        private class Tagged
        {
        }

        [Fact]
        public void AttributesKeepTheirIds()
        {
            Assert.Equal("list-id", ((TargetListAttribute)Attribute.GetCustomAttribute(typeof(Tagged), typeof(TargetListAttribute))).Id);
            Assert.Equal("0x0100", ((TargetContentTypeAttribute)Attribute.GetCustomAttribute(typeof(Tagged), typeof(TargetContentTypeAttribute))).Id);
        }

        [Theory]
        [InlineData(typeof(Example.ListDefinition.AllListsFeature.WebParts.wpEmpty))]
        [InlineData(typeof(Example.ListDefinition.ExampleListFeature.WebParts.wpEmpty))]
        [InlineData(typeof(Example.ListDefinition.ExampleDocLibFeature.WebParts.wpEmpty))]
        [InlineData(typeof(Example.ListDefinition.ExampleTaskFeature.WebParts.wpEmpty))]
        public void EmptyWebPartAddsNoControls(Type webPartType)
        {
            // CreateInstance needs a public parameterless constructor on each web part type.
            WebPart webPart = (WebPart)Activator.CreateInstance(webPartType);

            // FindControl forces child-control creation, so the empty check below sees whatever
            // the web part would add.
            webPart.FindControl("any");

            Assert.Empty(webPart.Controls);
        }
    }
}
