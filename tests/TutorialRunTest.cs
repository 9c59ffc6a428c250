/*
 * Runs every test in the assembly holding TestClass through NUnit's in-process runner, then
 * searches the result tree to check that Test1 passes and Test2 fails, comparing 720 with 1.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using NUnit.Framework.Api;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;

namespace UnitTestsTutorial {
    [TestFixture]
    public class TutorialRunTest {
        [Test]
        public void Test1PassesAndTest2FailsAsTheTutorialShows() {
            var runner = new NUnitTestAssemblyRunner(new DefaultTestAssemblyBuilder());
            runner.Load(typeof(TestClass).Assembly, new Dictionary<string, object>());
            // TestFilter.Empty selects all tests, and the null listener skips progress events.
            var result = runner.Run(TestListener.NULL, TestFilter.Empty);

            Assert.AreEqual(ResultState.Success, Find(result, "Test1").ResultState);
            var test2 = Find(result, "Test2");
            Assert.AreEqual(ResultState.Failure, test2.ResultState);
            StringAssert.Contains("Expected: 720", test2.Message);
            // The two spaces match NUnit's aligned Expected/But was layout.
            StringAssert.Contains("But was:  1", test2.Message);
        }

        private static ITestResult Find(ITestResult result, string name) {
            if (result.Name == name) {
                return result;
            }
            // Depth-first search that returns the first match, or null if no node has that name.
            return result.Children.Select(child => Find(child, name)).FirstOrDefault(found => found != null);
        }
    }
}
