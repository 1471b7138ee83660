/*
 * Attribute for classes or properties that holds a content type identifier string, set by the
 * constructor and read through Id.
 */
using System;

namespace VSeWSS
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public sealed class TargetContentTypeAttribute : Attribute
    {
        string m_id = string.Empty;
        public TargetContentTypeAttribute(string id)
        {
            this.m_id = id;
        }
        public string Id { get { return m_id; } }
    }
}
