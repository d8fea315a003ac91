/*
 * Builds small entry chains by hand from stack locals. It checks that walking the child pointers
 * and the list pointers yields each record's fields in link order and stops at the null end.
 */
using System.Collections.Generic;
using WindowsApplication1;
using Xunit;

public unsafe class EntryTests
{
    /// <summary>
    /// Writes only the given chars; the freshly zeroed buffer supplies the end that new string
    /// reads up to.
    /// </summary>
    static void Put(char* buffer, string text)
    {
        for (int i = 0; i < text.Length; i++) buffer[i] = text[i];
    }

    [Fact]
    public void ChildrenOfAnEntryWalkBackInOrder()
    {
        DATABASE_ENTRY parent = new DATABASE_ENTRY(), a = new DATABASE_ENTRY(), b = new DATABASE_ENTRY();
        Put(a.fileName, "a.jpg"); a.fileSize = 10; a.createdTime.year = 2020; a.createdTime.month = 1; a.createdTime.day = 2;
        Put(b.fileName, "b.png"); b.fileSize = 20; b.createdTime.year = 2021; b.createdTime.month = 3; b.createdTime.day = 4;
        // Locals sit on the stack, so their addresses can be taken without fixed and stay valid
        // for the whole test.
        parent.pChild = &a;
        a.pNext = &b;

        var seen = new List<string>();
        for (var c = (DATABASE_ENTRY*)parent.pChild; c != null; c = (DATABASE_ENTRY*)c->pNext)
            seen.Add(new string(c->fileName) + " " + c->fileSize + " " + c->createdTime.year + "-" + c->createdTime.month + "-" + c->createdTime.day);
        Assert.Equal(new[] { "a.jpg 10 2020-1-2", "b.png 20 2021-3-4" }, seen);
    }

    [Fact]
    public void ListOfEntriesWalksToItsNullEnd()
    {
        DATABASE_ENTRY a = new DATABASE_ENTRY(), b = new DATABASE_ENTRY();
        Put(a.fileName, "a.jpg");
        Put(b.fileName, "b.png");
        DATABASE_ENTRY_LIST first = new DATABASE_ENTRY_LIST(), second = new DATABASE_ENTRY_LIST();
        Put(first.path, "/pics/a.jpg"); first.pEntry = &a; first.pNextEntry = &second;
        // second.pNextEntry is left null by the constructor, which is what ends the loop after two
        // items.
        Put(second.path, "/pics/b.png"); second.pEntry = &b;

        var seen = new List<string>();
        for (var n = &first; n != null; n = n->pNextEntry)
            seen.Add(new string(n->path) + " " + new string(n->pEntry->fileName));
        Assert.Equal(new[] { "/pics/a.jpg a.jpg", "/pics/b.png b.png" }, seen);
    }
}
