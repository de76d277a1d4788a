using System;
using System.Collections.Generic;
using System.Linq;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Unique ID Genarator Class Generates the Unique Id accross the session using the tag recycling concept.
    /// </summary>
    public static class UniqueIDGenerator
    {
        static int HighestTag = Int32.MaxValue;
        static int currentTag = 1;
        /// <summary>
        /// Pool of freed tags; as a set, freeing the same id twice stores it only once.
        /// </summary>
        static HashSet<int> ReuseUniqID = new HashSet<int>();

        public static int GetUniqueTag()
        {
            return GetUniqueTags(1);
        }

        private static int GetusedTag()
        {
            // 0 means the pool was empty, since fresh tags start at 1.
            int reUsedTag = 0;
            // consume from the tag pool if tags are available
            if (ReuseUniqID.Count != 0)
            {
                // A HashSet has no defined order, so any freed tag may come out first.
                int tag = ReuseUniqID.ElementAt(0);
                // remove the tag from the pool
                ReuseUniqID.Remove(tag);
                // return the tag
                reUsedTag = tag;
            }
            return reUsedTag;
        }

        /// <summary>
        /// GetUniqueTags() - Get the given number of tags. A single tag is taken from the pool of freed tags when one is available, otherwise new tags are issued
        /// </summary>
        /// <returns></returns>
        public static int GetUniqueTags(int numTags)
        {
            // check for numTags less than 1 or numTags greater than total of maximum number of tags available
            if ((currentTag + numTags < 1) || (currentTag == HighestTag))
            {
                // Checked before any tag is issued. currentTag + numTags wraps negative on
                // overflow, so a request near Int32.MaxValue throws. For example, currentTag
                // 2147483000 with numTags 1000 throws, as does a numTags of -currentTag or lower.
                throw new Exception("Error: The Application Tags have exceeded limit");
            }

            // result tag that will be returned
            int result = 0;

            // get reused tag if only 1 is needed
            if (numTags == 1)
            {
                // Only single-tag requests draw from the pool. A freed tag of 0 or below is
                // removed from the pool but not returned, and a fresh tag is issued instead.
                result = GetusedTag();
                if (result > 0)
                    return result;
            }

            // Copy the value from the current tag
            result = currentTag;
            // Increment the current tag total
            currentTag += numTags;
            return result;
        }

        /// <summary>
        /// DeleteUniqueId - Frees the id to the Pool that can be reused.
        /// </summary>
        /// <param name="Id">Id to be freed</param>
        public static void DeleteUniqueId(int Id)
        {
            // Ids freed before any tag has been issued are ignored. The id is not checked against
            // the tags handed out.
            if(currentTag > 1)
            ReuseUniqID.Add(Id);
        }

        /// <summary>
        /// ResetUniqueTags - Frees all the ids in the Id pools.
        /// </summary>
        public static void ResetUniqueTags()
        {
            // After a reset, tags issued earlier can be issued again.
            currentTag = 1;
            ReuseUniqID.Clear();
        }
    }

}
