// stand-in for Enterprise Library's Policy Injection block: only the members that the SAL calls
namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection
{
    using System;

    /// <summary>
    /// creates policy-injected objects; no call handlers are configured, so no proxy is made
    /// </summary>
    public static class PolicyInjection
    {
        /// <summary>
        /// creates an object with the constructor that takes the arguments
        /// </summary>
        /// <typeparam name="TObject">
        /// the type to create
        /// </typeparam>
        /// <typeparam name="TInterface">
        /// the interface under which the object is returned
        /// </typeparam>
        /// <param name="args">
        /// the constructor arguments
        /// </param>
        /// <returns>
        /// the new object
        /// </returns>
        public static TInterface Create<TObject, TInterface>(params object[] args)
        {
            return (TInterface)Activator.CreateInstance(typeof(TObject), args);
        }
    }

    /// <summary>
    /// tags a method for the policies that match on a tag
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class TagAttribute : Attribute
    {
        /// <summary>
        /// initializes a new instance of the <see cref="TagAttribute" /> class
        /// </summary>
        /// <param name="tag">
        /// the tag
        /// </param>
        public TagAttribute(string tag)
        {
        }
    }
}
