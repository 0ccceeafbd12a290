namespace Drarorix.Configuration
{
    /// <summary>What an <see cref="InfoLink"/> looks up about its subject.</summary>
    public enum InfoLinkSource
    {
        /// <summary>A web search for the subject.</summary>
        WebSearch,
        /// <summary>A web search for the file types related to the subject (a program).</summary>
        RelatedTypes
    }
}
