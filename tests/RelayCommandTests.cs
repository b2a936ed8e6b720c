using SkuGenerator.Commands;
using System;
using Xunit;

namespace SkuGenerator.Tests
{
    public class RelayCommandTests
    {
        [Fact]
        public void ExecuteRunsTheAction()
        {
            var runs = 0;
            var command = new RelayCommand(() => runs++);

            command.Execute(null);

            Assert.Equal(1, runs);
        }

        [Fact]
        public void CanExecuteFollowsThePredicateAndIsTrueWithoutOne()
        {
            var allowed = false;
            var guarded = new RelayCommand(() => { }, () => allowed);

            Assert.False(guarded.CanExecute(null));
            allowed = true;
            Assert.True(guarded.CanExecute(null));
            Assert.True(new RelayCommand(() => { }).CanExecute(null));
        }

        [Fact]
        public void ANullActionThrows()
        {
            Assert.Throws<ArgumentNullException>(() => new RelayCommand(null));
            Assert.Throws<ArgumentNullException>(() => new RelayCommand<string>(null));
        }

        [Fact]
        public void TypedCommandHandsItsParameterOn()
        {
            string received = null;
            var command = new RelayCommand<string>(x => received = x, x => x == "red");

            command.Execute("red");

            Assert.Equal("red", received);
            Assert.True(command.CanExecute("red"));
            Assert.False(command.CanExecute("blu"));
        }
    }
}
