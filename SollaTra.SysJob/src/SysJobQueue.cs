/*
 * Holds job entries in the untyped list inherited from CollectionBase and casts them to
 * ISysJobInfo when read. Callers add, remove, index or clear entries, and look a job up by its ID
 * or by being in the processing state. Next picks the pending job to run next: higher priority
 * wins, and the lower sequence number breaks ties. The Resequencing flag is only stored and
 * returned here.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SollaTra.SysJob
{
    /// <summary>
    /// Represents a SysJob queue
    /// </summary>
    public class SysJobQueue : CollectionBase, ISysJobQueue
    {
        /// <summary>
        /// Plain flag behind the Resequencing property; nothing in this class reads it.
        /// </summary>
        bool resequencing = false;

        public ISysJobInfo this[int jobIndex]
        {
            get 
            {
                // The cast fails with InvalidCastException if an entry is not an ISysJobInfo.
                return (ISysJobInfo)List[jobIndex];
            }
            set
            {
                List[jobIndex] = value;
            }
        }

        public int Count
        {
            get
            {
                return List.Count;
            }
        }

        public void Add(ISysJobInfo newJob)
        {
            List.Add(newJob);
        }

        /// <summary>
        /// Returns null whenever first is false, even if waiting jobs exist. Only jobs in state
        /// jsPending are candidates; null if there are none.
        /// </summary>
        public ISysJobInfo Next(Boolean first)
        {
            EnumPriority highPriority = EnumPriority.pPrimary;
            int lowSequence = 0;
            int nextIndexer = 0;
            ISysJobInfo thisJob;
            ISysJobInfo nextJob = null;
            List<ISysJobInfo> tempQueue= new List<ISysJobInfo>();

            // Pending jobs are copied out first, so the selection loop below only compares
            // candidates.
            if (first && (List.Count > 0))
            {
                for (int i = 0; i < List.Count; i++)
                {
                    nextJob = (ISysJobInfo)List[i];
                    if (nextJob.State == EnumJobState.jsPending)
                    {
                        tempQueue.Add(nextJob);
                    }
                }
            }
            else
            {
                return null;
            }

            if (tempQueue.Count > 0)
            {
                // The first pending job is the starting best; the values set above are overwritten
                // before use.
                highPriority = tempQueue[0].Priority;
                lowSequence = tempQueue[0].Sequence;

                for (int i = 0; i < tempQueue.Count; i++)
                {
                    thisJob = tempQueue[i];
                    // Enum values compare by their underlying numbers, so a larger Priority value
                    // means more urgent. For example, pending (1,5), (2,9), (2,3) as (priority,
                    // sequence): index 1 replaces index 0 on priority, then index 2 replaces it on
                    // sequence 3 < 9.
                    if (thisJob.Priority > highPriority)
                    {
                        nextIndexer = i;
                        highPriority = thisJob.Priority;
                        lowSequence = thisJob.Sequence;
                    }
                    else if ((thisJob.Priority==highPriority) && (thisJob.Sequence < lowSequence))
                    {
                        nextIndexer= i;
                        highPriority = thisJob.Priority;
                        lowSequence = thisJob.Sequence;
                    }
                }

                return tempQueue[nextIndexer];
            }
            else
            {
                return null;
            }
        }

        public ISysJobInfo JobByID(int jobID)
        {
            ISysJobInfo resJob= null;
            ISysJobInfo thisJob= null;

            for (int i = 0; i < List.Count; i++)
            {
                thisJob = (ISysJobInfo)List[i];
                // Returns the first match in list order, or null when no job has this ID.
                if (thisJob.JobID == jobID)
                {
                    resJob = thisJob;
                    break;
                }
            }

            return resJob;
        }

        public ISysJobInfo ActiveJobByDispenser()
        {
            ISysJobInfo resJob = null;
            ISysJobInfo thisJob = null;

            for (int i = 0; i < List.Count; i++)
            {
                thisJob = (ISysJobInfo)List[i];
                // Returns the first job in jsProcessing state, or null when none is processing.
                if (thisJob.State== EnumJobState.jsProcessing)
                {
                    resJob = thisJob;
                    break;
                }
            }

            return resJob;
        }

        public void CleanUpQueue()
        {
            List.Clear();
        }

        public void ProcessQueue()
        {
        }

        public void EchoJobChanged(ISysJobInfo sysJobInfo)
        {
        }

        public Boolean Resequencing
        {
            get
            {
                return resequencing;
            }
            set
            {
                resequencing = value;
            }
        }

        public void Remove(ISysJobInfo newJob)
        {
            // Removes the first entry equal to the given job.
            List.Remove(newJob);
        }
    }
}
