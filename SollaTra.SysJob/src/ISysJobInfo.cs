/*
 * Describes one queued job. It holds the job's ID and sequence, its job type, its overall State
 * and its finer ProcessingState, and its priority, progress, barcode and can size. It also carries
 * its ingredients and two name–value attribute lists, one plain and one for display.
 */
using System.Collections.Generic;
using SollaTra.Drivers;


namespace SollaTra.SysJob
{
    public interface ISysJobInfo
    {
        int Sequence
        {
            get;
            set;
        }
        int JobID
        {
            get;
            set;
        }

        EnumJobProcessingState ProcessingState
        {
            get;
            set;
        }

        int AttributeCount { get; }
        int IngredientCount { get; }
        bool SequenceChanged { get; }

        EnumJobState State
        {
            get;
            set;
        }
        EnumJobType JobType
        {
            get;
            set;
        }
        string TypeName { get; }//Read-only
        int CompletedPercentage
        {
            get;
            set;
        }
        /// <summary>
        /// The three lists are exposed as List, so callers can change them directly as well as
        /// through the Add methods.
        /// </summary>
        List<ISysIngredient> Ingredients { get; }
        List<JobAttribute> Attributes { get; }
        List<JobDisPlayAttribute> DisplayAttributes { get; }
        EnumPriority Priority
        {
            get;
            set;
        }
        string BarCode
        {
            get;
            set;
        }
        bool PunchNeeded
        {
            get;
            set;
        }

        void SortIngredientsToPriority();
        void AddIngredient(ISysIngredient sysIngredient);
        void AddAttribute(string name, string value);
        void AddDisplayAttribute(string displayName, string displayValue);
        string GetAttribute(string name);
        string GetDisplayAttribute(string displayName);
        /// <summary>
        /// This takes the same kind of first flag as ISysIngredient.NextDisplayAttributeName and
        /// ISysJobQueue.Next.
        /// </summary>
        string NextDisplayAttributeName(bool first);
        void UpdateProgress();
        CanSize CanSize
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike AddAttribute, SetAttribute returns a string.
        /// </summary>
        string SetAttribute(string name, string value);
        int RelationJobID
        {
            get;
            set;
        }
        int Weight { get; set; }
        bool SplitJob
        {
            get;
            set;
        }
        string SplitJobOrder
        {
            get;
            set;
        }
    }
}
