/*
 * Serializable tournament step definition, plus an extension method that resolves the step's tags.
 * GetTags uses the step's IdDrop to look up an entry in the core's CardDropById. It then passes
 * that entry, with the core, to CardSetUtils.GetAllSlot.
 */
using System;
using System.Collections.Generic;
using DraviBex.SharedLogic.Utils;
using S;

namespace DraviBex.SharedLogic.Defs
{
    [Serializable]
    public class TournamentStepDef
    {
        public string Id;
        public string TournamentId;
        public int Step;
        public string Name;
        public string RevenueId;
        public int MinRating;
        public int MaxRating;
        public string Icon;
        public string IdDrop;
    }

    public static class TournamentStepDefUtils
    {
        /// <summary>
        /// As an extension method it is called as step.GetTags(core), and the core supplies the
        /// drop lookup.
        /// </summary>
        public static List<CardTagDef> GetTags(this TournamentStepDef def, SharedLogicCore sharedLogicCore)
        {
            return CardSetUtils.GetAllSlot(sharedLogicCore.Defs.CardDropById[def.IdDrop], sharedLogicCore);
        }
    }
}
