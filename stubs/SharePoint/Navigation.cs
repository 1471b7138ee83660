// Stand-in for SharePoint's navigation types: a web's top navigation bar, held in memory.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.SharePoint.Navigation
{
    public class SPNavigation
    {
        private readonly SPNavigationNodeCollection m_topNavigationBar = new SPNavigationNodeCollection();

        public SPNavigationNodeCollection TopNavigationBar { get { return m_topNavigationBar; } }
    }

    public class SPNavigationNodeCollection : IEnumerable<SPNavigationNode>
    {
        private readonly List<SPNavigationNode> m_nodes = new List<SPNavigationNode>();

        public SPNavigationNode AddAsLast(SPNavigationNode node)
        {
            m_nodes.Add(node);
            return node;
        }

        public void Delete(SPNavigationNode node)
        {
            m_nodes.Remove(node);
        }

        public IEnumerator<SPNavigationNode> GetEnumerator()
        {
            return m_nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SPNavigationNode
    {
        private readonly string m_title;
        private readonly string m_url;

        /// <summary>
        /// isExternal is ignored in this stub, whereas SharePoint uses it to mark a URL outside the
        /// site collection.
        /// </summary>
        public SPNavigationNode(string title, string url, bool isExternal)
        {
            m_title = title;
            m_url = url;
        }

        public string Title { get { return m_title; } }

        public string Url { get { return m_url; } }
    }
}
