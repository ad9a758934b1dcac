/*
 * The tests check that a search event stores its text, results and a search ID generated by the
 * tracker in the state. Closing the search is marked as triggered by the user and removes the
 * search from later messages. The next search then gets a new ID.
 */
using System.Collections.Generic;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using Xunit;

namespace DorneRen.Core.Data.Tests
{
	public class SearchTests
	{
		[Fact]
		public void SearchedCarriesTheSearchAndCloseIsTriggeredByTheUser()
		{
			var harness = new TrackerHarness();

			harness.Track(EventType.Searched, new Dictionary<string, object>
			{
				{ "searchText", "bill" },
				{ "searchResults", new[] { new Dictionary<string, object> { { "id", "1" }, { "name", "Bill" } } } }
			});

			var search = harness.Message.State.Search;
			Assert.Equal("SEARCHED", harness.Message.Message.Name);
			// No search ID is passed in, so the tracker must generate one.
			Assert.NotNull(search.SearchID);
			Assert.Equal("bill", search.Text);
			var result = Assert.Single(search.SearchResults);
			Assert.Equal("1", result.ID);
			Assert.Equal("Bill", result.Name);

			harness.Track(EventType.SearchClosed);
			Assert.Equal("SEARCH_CLOSED", harness.Message.Message.Name);
			Assert.Equal("user", harness.Message.Message.TriggeredBy);
		}

		[Fact]
		public void SearchClosedEndsTheSearch()
		{
			var harness = new TrackerHarness();
			harness.Track(EventType.Searched, new Dictionary<string, object> { { "searchText", "bill" } });
			var firstSearchId = harness.Message.State.Search.SearchID;

			harness.Track(EventType.SearchClosed);
			// The feedback after the close carries no search, so closing clears the stored search.
			harness.Track(EventType.UserFeedback);
			Assert.Null(harness.Message.State.Search);

			harness.Track(EventType.Searched, new Dictionary<string, object> { { "searchText", "pay" } });
			// A new search after the close gets a different ID from the earlier one.
			Assert.NotEqual(firstSearchId, harness.Message.State.Search.SearchID);
		}
	}
}
