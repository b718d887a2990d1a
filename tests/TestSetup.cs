using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// The engine stand-in's scene and the game's singletons are process-wide, as on Unity's one main
// thread: the tests run one at a time, and in one order (by class, then by name), the same in every build.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("ByNameOrderer", "Tests")]
[assembly: TestCaseOrderer("ByNameOrderer", "Tests")]

public class ByNameOrderer : ITestCollectionOrderer, ITestCaseOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
    {
        return collections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
    }

    public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> cases) where TTestCase : ITestCase
    {
        return cases.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
    }
}
