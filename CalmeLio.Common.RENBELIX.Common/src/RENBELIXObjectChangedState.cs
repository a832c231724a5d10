using System;
using SoftwareHouse.CrossFire.Common.Shared;

namespace CalmeLio.Common.RENBELIX.Common
{
    /// <inheritdoc/>
    public class RENBELIXObjectChangedState : JournalLogTypeBase
    {
        /// <inheritdoc/>
        public override Type FormatBaseType { get { return typeof(RENBELIXObjectChangedStateFormat); } }

        /// <inheritdoc/>
        public override string Name { get { return this.GetType().Name; } }
    }
}
