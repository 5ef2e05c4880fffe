using System;

namespace Garvanex.Infrastructure.Annotations
{
    /// <summary>
    /// Names the editor a property grid edits a property with: a repository item type (check box, colour picker, or a
    /// custom item hosting a picker control). <see cref="ImmediatePost"/> says the grid takes the value as soon as the
    /// editor changes it, not when the cell is left.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EditorControlAttribute : Attribute
    {
        public EditorControlAttribute(Type editorType)
            : this(editorType, false)
        {
        }

        public EditorControlAttribute(Type editorType, bool immediatePost)
        {
            EditorType = editorType;
            ImmediatePost = immediatePost;
        }

        public Type EditorType { get; private set; }

        public bool ImmediatePost { get; private set; }
    }
}
