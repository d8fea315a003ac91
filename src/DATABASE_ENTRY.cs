using System;
using System.Windows.Forms;
using System.Drawing;

using System.IO;

namespace WindowsApplication1
{
    //the concept of this file is the months and years that a file may represent
    //it would only ever apply to images for this implementation but is designed
    //to be multiple file type supporting

    public struct DATABASE_ENTRY
    {
        // LIBRARY ELEMENTS
        unsafe private void* pParent;                          // To other parent entries in the linked list
        /// <summary>
        /// Entries form a tree through untyped pointers: pNext links siblings and pChild links
        /// children, so each must be cast back to DATABASE_ENTRY* before use.
        /// </summary>
        unsafe public void* pNext;                             // To other sibling entries in the linked list
        unsafe public void* pChild;                              // To child entries in the linked list

        //METADATA
        private  UInt32 entrySizeBytes;                            // Mainly used so that the source .dat file knows where to place the next entry

        /// <summary>
        /// Fixed buffer of 1000 UTF-16 chars, 2000 bytes inline, so the struct has a fixed size and
        /// the name must fit within it.
        /// </summary>
        unsafe public fixed char fileName[1000];                    // File Name

        public TIME_STAMP createdTime;

        private SByte fileType;                         // used to cast file to the various formats
        public UInt64 fileSize; 

        //SAMPLE DATA - Image thumbnail, Audio Sample, etc - Eitherway this stuff will be stored in the file

        private UInt32 fileSampleDataSizeBytes;                    // Size of the file sample data  
        /// <summary>
        /// Only the pointer is held here; fileSampleDataSizeBytes gives the length of the buffer it
        /// points to.
        /// </summary>
        unsafe private char* pFileSampleData;
    }

    public struct DATABASE_ENTRY_LIST
    {
        unsafe public DATABASE_ENTRY* pEntry;

        unsafe public fixed char path[1000];                  //Path to the entry in question

        /// <summary>
        /// A null pNextEntry ends the list.
        /// </summary>
        unsafe public DATABASE_ENTRY_LIST* pNextEntry;            // linked list to the next entry in the list
    }
}
