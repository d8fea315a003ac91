using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    internal enum SYSTEM_STATE
    {
        FS_SESSION_CLOSED = 0x000000000,                                 //when session not initiated by system
        FS_SESSION_OPEN_ARCHIVE = 0x000000001,
        FS_SESSION_OPEN = 0x000000002,                                   //when the system state is open and awaiting input
        FS_SESSION_OPEN_NEW = 0x000000004,                               //Session currently opened with a new root folder
        FS_SESSION_OPEN_EDIT = 0x000000008,                              //Session currently opened allowing editing of information
        FS_SESSION_OPEN_SEARCH = 0x000000010,                            //Session currently small archive allow editing search
        FS_SESSION_DRIVE_INITIALISED = 0x000000020,
        FS_SESSION_DRIVE_BEING_ACCESSED = 0x000000040,                  //state updated by logic thread
        FS_SESSION_ARCHIVE_CONTENTS_OPEN = 0x000000080,                  //When the user double clicks on an archive
        FS_SESSION_FLICKR_BEING_ACCESSED = 0x000000100,                  //When connecting / uploading to flickr
        FS_SESSION_YOUTUBE_BEING_ACCESSED = 0x000000200,                  //when connecting / uploading to youtube
        FS_SESSION_BURN_IMAGE_ONGOING = 0x000000400,                     //when the system is creating archives to burn to disc

    };

    public struct TIME_STAMP
    {
        public UInt16 typeTimeZone;
        public UInt16 year;
        public SByte month;
        public SByte day;
        public SByte hour;
        public SByte minute;
        public SByte second;
        public SByte centiSecond;
        public SByte hundredMicroSecond;
        public SByte microSecond;
    };
}
