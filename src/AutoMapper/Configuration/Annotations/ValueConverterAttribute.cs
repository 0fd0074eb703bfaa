/*
 * Attribute that attaches a value converter type to a destination property or field. When the
 * member is configured, ApplyConfiguration registers the converter, and it passes a source member
 * name only if the same member also has a SourceMemberAttribute.
 */
using System;
using System.Reflection;

namespace AutoMapper.Configuration.Annotations
{
    [AttributeUsage( AttributeTargets.Property | AttributeTargets.Field )]
    public sealed class ValueConverterAttribute : Attribute, IMemberConfigurationProvider
    {
        public ValueConverterAttribute( Type type )
        {
            this.Type = type;
        }

        public Type Type { get; }

        #region Implementation of IMemberConfigurationProvider

        public void ApplyConfiguration( IMemberConfigurationExpression memberConfigurationExpression )
        {
            // The SourceMemberAttribute is read from the destination member. Its Name chooses the
            // source member for the converter, and without it the overload that takes only the
            // type is used.
            var sourceMemberAttribute = memberConfigurationExpression.DestinationMember.GetCustomAttribute<SourceMemberAttribute>();
            if ( sourceMemberAttribute != null ) { memberConfigurationExpression.ConvertUsing( this.Type, sourceMemberAttribute.Name ); }
            else { memberConfigurationExpression.ConvertUsing( this.Type ); }
        }

        #endregion
    }
}
