/*
 * Marks a property or field so that, when AutoMapper configures that destination member, it keeps
 * the destination's existing value instead of creating a new one.
 */
using System;

namespace AutoMapper.Configuration.Annotations
{
    [AttributeUsage( AttributeTargets.Property | AttributeTargets.Field )]
    public sealed class UseExistingValueAttribute : Attribute, IMemberConfigurationProvider
    {
        #region Implementation of IMemberConfigurationProvider

        public void ApplyConfiguration( IMemberConfigurationExpression memberConfigurationExpression )
        {
            memberConfigurationExpression.UseDestinationValue();
        }

        #endregion
    }
}
