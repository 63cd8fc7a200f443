/*
 * Checks that SiaqodbCache keeps objects in a JSON file across instances. A static constructor
 * registers Token and Controller as indexed members of Status and Event as ignored. The single
 * test then opens the same file three times: first it stores two objects, then it reloads them,
 * updates one and removes the other, and finally it confirms what the last instance sees.
 */
using System;
using System.IO;
using System.Linq;
using PrilaRio.LocalCache;
using PriteTia;
using Xunit;

namespace PrilaRio.Tests
{
    public class SiaqodbCacheTests
    {
        /// <summary>
        /// Index and ignore registrations are static, and a static constructor runs before the
        /// test's first cache is built, so they are in place before anything is stored.
        /// </summary>
        static SiaqodbCacheTests()
        {
            // As the driver's start registers them.
            SiaqodbCache.AddIndex("Token", typeof(Status));
            SiaqodbCache.AddIndex("Controller", typeof(Status));
            SiaqodbCache.AddIgnore("Event", typeof(Status));
        }

        [Fact]
        public void StoredObjects_OutlastARestart_WithoutTheIgnoredMembers_AndAreFoundByTheirIndexedMembers()
        {
            using (var folder = new TempFolder())
            {
                var file = Path.Combine(folder.Path, "cache.json");
                var first = Guid.NewGuid();
                var second = Guid.NewGuid();
                using (var cache = new SiaqodbCache(file))
                {
                    // No Status matches the predicate yet, so Store makes a new one and fills it
                    // through the setter; after reopening, one object with Controller first is
                    // expected.
                    cache.Store<Status>(p => p.Token == first.ToString() && p.Controller == first, p =>
                    {
                        p.Token = first.ToString();
                        p.Controller = first;
                        p.Online = true;
                        p.Event = "lost";
                    });
                    cache.Store(new Status { Token = second.ToString(), Controller = second });
                    // In memory the object stays as stored.
                    Assert.Equal("lost", cache.Query<Status>().First().Event);
                }

                using (var cache = new SiaqodbCache(file))
                {
                    var stored = cache.Query<Status>().ToArray();
                    Assert.Equal(2, stored.Length);
                    // After reopening, Event is null on both objects, so ignored members are not
                    // saved.
                    Assert.All(stored, p => Assert.Null(p.Event));

                    // Found again through the index: changed in place, not added twice.
                    var key = first;
                    // A predicate of a different shape for the same object; Store must find and
                    // change the existing one rather than add a third, which the count of 2 and
                    // Assert.Same check.
                    var updated = cache.Store<Status>(p => p.Token == key.ToString() && p.Controller != null && key == p.Controller, p => p.Online = false);
                    Assert.Equal(2, cache.Query<Status>().Count());
                    Assert.Same(stored.Single(p => p.Controller == first), updated);
                    Assert.False(updated.Online);

                    var loaded = cache.LoadAllAsync<Status>(p => p.Controller == second).Result.Single();
                    // The removal reaches the file: the third instance finds only the first
                    // object, with Online false.
                    cache.Remove(loaded);
                }

                using (var cache = new SiaqodbCache(file))
                {
                    var stored = cache.Query<Status>().Single();
                    Assert.Equal(first, stored.Controller);
                    Assert.False(stored.Online);
                    Assert.Empty(cache.LoadAllAsync<Status>(p => p.Controller == second).Result);
                }
            }
        }
    }
}
