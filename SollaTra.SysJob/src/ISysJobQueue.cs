/*
 * Defines the job queue. It offers lookup of jobs by position and by JobID, a walk over the jobs
 * with Next, adding and removing jobs, and calls to process the queue, clean it up and report a
 * changed job.
 */
namespace SollaTra.SysJob
{
    public interface ISysJobQueue
    {
        ISysJobInfo this[int jobIndex] { get; set; }
        int Count { get; }
        bool Resequencing { get; set; }
        void Add(ISysJobInfo newJob);
        ISysJobInfo Next(bool first);
        ISysJobInfo JobByID(int jobID);
        ISysJobInfo ActiveJobByDispenser();
        void CleanUpQueue();
        void ProcessQueue();
        void EchoJobChanged(ISysJobInfo sysJobInfo);
        void Remove(ISysJobInfo newJob);
    }
}
