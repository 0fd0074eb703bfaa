/*
 * Attribute that attaches a value resolver type to a destination property or field. When the
 * member is configured, ApplyConfiguration calls MapFrom with that type, and it passes a source
 * member name only if the same member also has a SourceMemberAttribute.
 */
using System;
using System.Reflection;

namespace AutoMapper.Configuration.Annotations
{
    [AttributeUsage( AttributeTargets.Property | AttributeTargets.Field )]
    public sealed class ValueResolverAttribute : Attribute, IMemberConfigurationProvider
    {
        public ValueResolverAttribute( Type type )
        {
            this.Type = type;
        }

        public Type Type { get; }

        #region Implementation of IMemberConfigurationProvider

        public void ApplyConfiguration( IMemberConfigurationExpression memberConfigurationExpression )
        {
            // With a SourceMemberAttribute, the resolver gets that named source member. Without
            // one, the resolver is registered by type alone.
            var sourceMemberAttribute = memberConfigurationExpression.DestinationMember.GetCustomAttribute<SourceMemberAttribute>();
            if ( sourceMemberAttribute != null ) { memberConfigurationExpression.MapFrom( this.Type, sourceMemberAttribute.Name ); }
            else { memberConfigurationExpression.MapFrom( this.Type ); }
        }

        #endregion
    }
}
