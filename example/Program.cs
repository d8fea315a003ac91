/*
 * Copies a folder's name and each of its files' names, sizes and creation times into pinned entry
 * records. It links them as one parent with a chain of children, plus a path list that points back
 * into that chain, then walks and prints both chains. Every pointer is set and followed inside one
 * fixed block, so none outlives the pinning.
 */
using System;
using System.IO;
using WindowsApplication1;

// Plays the calling program: records a folder and its files as entries, links them, then walks them back.
unsafe class Program
{
    static void Put(char* buffer, string text)
    {
        // Text of 1000 or more chars is rejected before any char is written.
        if (text.Length >= 1000) throw new PathTooLongException(text + " does not fit in 1000 chars with its end");
        for (int i = 0; i < text.Length; i++) buffer[i] = text[i];
    }

    static TIME_STAMP Stamp(DateTime t)
    {
        // Ticks are 100 ns, so sub = 1234567 gives centiSecond 12, hundredMicroSecond 34 and
        // microSecond 56.
        long sub = t.Ticks % TimeSpan.TicksPerSecond;
        return new TIME_STAMP
        {
            year = (UInt16)t.Year, month = (SByte)t.Month, day = (SByte)t.Day,
            hour = (SByte)t.Hour, minute = (SByte)t.Minute, second = (SByte)t.Second,
            centiSecond = (SByte)(sub / 100000), hundredMicroSecond = (SByte)(sub / 1000 % 100), microSecond = (SByte)(sub / 10 % 100)
        };
    }

    static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: example FOLDER");
            return 1;
        }
        var folder = new DirectoryInfo(args[0]);
        FileInfo[] files = folder.GetFiles();
        // Slot 0 holds the folder and slots 1 to n hold the files, so list[i-1] pairs with
        // entries[i].
        var entries = new DATABASE_ENTRY[files.Length + 1];
        var list = new DATABASE_ENTRY_LIST[files.Length];
        // Pinned, so the entries do not move while pointers link them.
        fixed (DATABASE_ENTRY* e = entries)
        fixed (DATABASE_ENTRY_LIST* l = list)
        {
            Put(e[0].fileName, folder.Name);
            e[0].createdTime = Stamp(folder.CreationTime);
            for (int i = 1; i <= files.Length; i++)
            {
                Put(e[i].fileName, files[i - 1].Name);
                e[i].fileSize = (UInt64)files[i - 1].Length;
                e[i].createdTime = Stamp(files[i - 1].CreationTime);
                // The last file's pNext, like the last list node's pNextEntry, stays null from the
                // zeroed array and ends the walks.
                if (i < files.Length) e[i].pNext = &e[i + 1];
                Put(l[i - 1].path, files[i - 1].FullName);
                l[i - 1].pEntry = &e[i];
                if (i < files.Length) l[i - 1].pNextEntry = &l[i];
            }
            if (files.Length > 0) e[0].pChild = &e[1];

            Console.WriteLine("folder " + new string(e[0].fileName));
            for (var c = (DATABASE_ENTRY*)e[0].pChild; c != null; c = (DATABASE_ENTRY*)c->pNext)
            {
                TIME_STAMP t = c->createdTime;
                Console.WriteLine("  {0} {1} bytes, created {2}-{3:D2}-{4:D2} {5:D2}:{6:D2}:{7:D2}",
                    new string(c->fileName), c->fileSize, t.year, t.month, t.day, t.hour, t.minute, t.second);
            }
            // With no files the list array is empty, so l is null and nothing prints.
            for (var n = l; n != null; n = n->pNextEntry)
                Console.WriteLine("path {0} -> {1}", new string(n->path), new string(n->pEntry->fileName));
        }
        return 0;
    }
}
