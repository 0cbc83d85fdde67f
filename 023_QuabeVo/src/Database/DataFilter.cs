using System;
using System.Collections.Generic;

namespace QuabeVo.Database
{
    /// <summary>
    /// This class mimics a list for sorting/filtering access m to a database engine
    /// </summary>
    public class DataFilter
    {
        /// <summary>
        /// Byte flag for validated (process)
        /// </summary>
        private byte[] processed;

        /// <summary>
        /// Sort/Filter access list
        /// </summary>
        private List<int> index;

        /// <summary>
        /// Constructor for a new data view, that will contain m of the original size
        /// </summary>
        /// <param name="size">size of the original database set that will be traversed</param>
        public DataFilter(int size)
        {
            // One flag per source row: 0 not yet evaluated, 1 accepted, 2 rejected.
            processed = new byte[size];
            index = new List<int>();
        }

        /// <summary>
        /// Register if position i of the original database will be part of the filtered search 
        /// </summary>
        /// <param name="i">original data source position index</param>
        /// <param name="valid">true if index i should be part of the filter work list</param>
        public void Validate(int i, bool valid)
        {
            // Out-of-range positions are ignored; each accepted call appends, so validating a row
            // twice lists it twice.
            if (i < 0 || i >= processed.Length)
            {
                return;
            }
            if (valid)
            {
                index.Add(i);
                processed[i] = 1;
            }
            else
            {
                processed[i] = 2;
            }
        }

        /// <summary>
        /// Check indicator if a position in the database has been validated for the filter
        /// </summary>
        /// <param name="i">original database source list position</param>
        /// <returns>true if it hadn't been validated at this point</returns>
        public bool IsValidated(int i)
        {
            // Returns true for rows still unevaluated, the reverse of what the name suggests;
            // positions outside the array throw.
            return processed[i] == 0;
        }

        /// <summary>
        /// Map a filter position to the appropriate index position of the original database list
        /// </summary>
        /// <param name="i">filtered (wanted) database list position</param>
        /// <returns>original database source list position</returns>
        public int Index(int i)
        {
            if (i < 0 || i >= index.Count)
            {
                // Positions outside the filter map to -1, which the table handler uses to blank a
                // display line.
                return -1;
            }
            return index[i];
        }

        /// <summary>
        /// Number of row data items in the filter database
        /// </summary>
        /// <returns>total number of entities to traverse</returns>
        public int IndexSize()
        {
            return index.Count;
        }

    }
}
