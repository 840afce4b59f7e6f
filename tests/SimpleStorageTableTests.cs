/*
 * Checks that SimpleStorageTable lists new messages in the order added, hides entries from other
 * days and reports failed saves. Each test tags what it writes with a fresh GUID, which filters
 * out rows left by other tests or runs.
 */
using System;
using MvcApplication4;
using MvcApplication4.Interfaces;
using Xunit;

public class SimpleStorageTableTests
{
    private readonly string _run = Guid.NewGuid().ToString();

    [Fact]
    public void AddedMessagesAreListedInTheOrderAdded()
    {
        ISimpleStorage storage = new SimpleStorageTable();
        storage.AddMessage(_run + " first");
        storage.AddMessage(_run + " second");

        Assert.Equal(new[] { _run + " first", _run + " second" }, storage.Messages.FindAll(m => m.StartsWith(_run)));
    }

    [Fact]
    public void EntriesOfAnotherDayAreNotListed()
    {
        new MessagesDataSource().AddGuestBookEntry(new MyEntity { PartitionKey = "01012000", Message = _run });

        Assert.DoesNotContain(_run, new SimpleStorageTable().Messages);
    }

    [Fact]
    public void AFailedSaveIsReported()
    {
        // 40000 characters are 80,000 bytes in UTF-16, more than the 64 KB a table string property
        // may hold, so the insert is rejected.
        Assert.ThrowsAny<Exception>(() => new SimpleStorageTable().AddMessage(new string('x', 40000)));
    }
}
