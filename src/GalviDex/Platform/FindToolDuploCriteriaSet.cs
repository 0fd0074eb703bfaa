/*
 * Adds the duplicate search's own filters to the conditions of the base criteria set. Each given
 * value goes through the addParameter callback, and what it returns is put into the condition
 * text. The location flags add tests without values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviDex.Base.UI.Search;

namespace GalviDex.Platform
{
    /// <summary>
    /// The criteria of the duplicates search (QueryTemplate = GetQuery.S_FindToolDuplo): with
    /// byTool the duplicates of ToolNr only; a duplicate number and a location when given;
    /// onlyAtLocation / onlyWithoutLocation keep the duplicates with / without a location.
    /// </summary>
    public class FindToolDuploCriteriaSet : DVCriteriaSet
    {
        private readonly bool _byTool;
        private readonly int? _duploNr;
        private readonly int? _location;
        private readonly bool _onlyAtLocation;
        private readonly bool _onlyWithoutLocation;

        public FindToolDuploCriteriaSet(bool byTool, int? duploNr, int? location, bool onlyAtLocation, bool onlyWithoutLocation)
        {
            _byTool = byTool;
            _duploNr = duploNr;
            _location = location;
            _onlyAtLocation = onlyAtLocation;
            _onlyWithoutLocation = onlyWithoutLocation;
        }

        /// <summary>
        /// Read only while the conditions are built, and only when byTool was set, so it may be set
        /// after construction.
        /// </summary>
        public int ToolNr { get; set; }

        /// <summary>
        /// For example, byTool with ToolNr 7 and duploNr 2 adds "ToolDuplos.ToolNr = " and
        /// "ToolDuplos.DuploNr = ", each followed by what addParameter returns for 7 and for 2.
        /// </summary>
        protected override IEnumerable<string> GetConditions(Func<object, string> addParameter)
        {
            var conditions = base.GetConditions(addParameter).ToList();
            if (_byTool)
                conditions.Add("ToolDuplos.ToolNr = " + addParameter(ToolNr));
            if (_duploNr.HasValue)
                conditions.Add("ToolDuplos.DuploNr = " + addParameter(_duploNr.Value));
            if (_location.HasValue)
                conditions.Add("ToolDuplos.CurLoc = " + addParameter(_location.Value));
            // These flags take no value, so addParameter is not called for them.
            if (_onlyAtLocation)
                conditions.Add("ToolDuplos.CurLoc IS NOT NULL");
            if (_onlyWithoutLocation)
                conditions.Add("ToolDuplos.CurLoc IS NULL");
            return conditions;
        }
    }
}
