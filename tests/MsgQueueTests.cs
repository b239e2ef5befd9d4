/*
 * Checks MsgQueue as a bounded FIFO of strings that holds one fewer message than its size.
 */
using LasMk2Explorer;
using Xunit;

namespace LasMk2Explorer.Tests
{
    public class MsgQueueTests
    {
        [Fact]
        public void QueueHoldsSizeMinusOneMessagesInOrderAndRefusesWhenFull()
        {
            var q = new MsgQueue(3);
            Assert.True(q.Write("a"));
            Assert.True(q.Write("b"));
            Assert.True(q.IsFull());
            Assert.False(q.Write("c"));
            Assert.Equal("a", q.Read());
            Assert.True(q.Write("d"));
            // ReadFirst returns the oldest message without taking it. ReadNext then drops it, so
            // Read gets d.
            Assert.Equal("b", q.ReadFirst());
            Assert.True(q.ReadNext());
            Assert.Equal("d", q.Read());
            Assert.True(q.IsEmpty());
        }

        [Fact]
        public void EmptyQueueGivesNothing()
        {
            var q = new MsgQueue(3);
            Assert.True(q.IsEmpty());
            // An empty queue reads as null, and ReadNext returns false.
            Assert.Null(q.Read());
            Assert.Null(q.ReadFirst());
            Assert.False(q.ReadNext());
        }
    }
}
