/*
 * Loads tenant connection rows into the in-memory cache when the host starts, then reloads them
 * every day at 06:00 local time. StartAsync runs BuildConnections once and then calls ScheduleJob,
 * which arms a one-shot timer for the next cron occurrence. When the timer fires, its handler
 * reloads the rows and calls ScheduleJob again to arm a fresh timer. Cache entries are keyed "T_"
 * plus the tenant id.
 */
using Cronos;
using Database.Core.Main;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System.Timers;

namespace Database.Data
{
    public class TenantConnection : IHostedService, IDisposable
    {
        private System.Timers.Timer _timer;

        private readonly CronExpression _expression;
        private readonly TimeZoneInfo _timeZoneInfo;

        private readonly IServiceScopeFactory _scopeFactory;
        private readonly IMemoryCache _memoryCache;

        public TenantConnection(IServiceScopeFactory scopeFactory, IMemoryCache memoryCache)
        {
            // This is a standard five-field cron expression: minute 0, hour 6, every day,
            // evaluated in the server's local time zone.
            _expression = CronExpression.Parse("0 6 * * *");
            _timeZoneInfo = TimeZoneInfo.Local;

            _scopeFactory = scopeFactory;
            _memoryCache = memoryCache;
        }

        protected virtual async Task ScheduleJob(CancellationToken cancellationToken)
        {
            var next = _expression.GetNextOccurrence(DateTimeOffset.Now, _timeZoneInfo);
            if (next.HasValue)
            {
                // At 05:59:30 the next occurrence is 06:00 today, which gives a 30-second delay.
                // If the clock has already passed that occurrence between the two Now reads, the
                // recursive call recomputes from the new time.
                var delay = next.Value - DateTimeOffset.Now;
                if (delay.TotalMilliseconds <= 0)   // prevent non-positive values from being passed into Timer
                {
                    await ScheduleJob(cancellationToken);
                    return;
                }
                _timer = new System.Timers.Timer(delay.TotalMilliseconds);
                _timer.Elapsed += async (_, _) =>
                {
                    // The timer auto-resets by default, so it is disposed before the awaited
                    // reload to stop it firing again, and ScheduleJob creates its replacement.
                    _timer.Dispose();  // reset and dispose timer
                    _timer = null;

                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // A failed reload must not escape this async void handler, which would end
                        // the process; the cached rows stay and the next run is still scheduled.
                        try
                        {
                            await BuildConnections();    // execute job
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Cancellation may arrive while the reload runs, so it is checked again; once
                    // cancelled, no new timer is created.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        await ScheduleJob(cancellationToken);    // reschedule next
                    }
                };
                _timer.Start();
            }
            await Task.CompletedTask;
        }

        public async Task BuildConnections()
        {
            using var scope = _scopeFactory.CreateScope();
            var dbIdentity = scope.ServiceProvider.GetRequiredService<ApplicationIdentityDbContext>();

            // Only rows whose digiappid matches the fixed value are loaded. Set overwrites an
            // existing key, so a reload replaces each returned tenant's entry, and rows no longer
            // returned stay cached.
            var connectionList = await dbIdentity.SDConn
                .Where(w => w.digiappid == "PMA")
                .Select(item => item).ToListAsync();

            foreach (var item in connectionList)
            {
                if (item.iscloud == 1)
                {
                    _memoryCache.Set("T_" + item.tenantid, item);
                }
                else
                {
                    _memoryCache.Set("T_" + item.tenantid, item);
                }
            }
        }

        public void ClearConnections()
        {
           // Clear exists only on the concrete MemoryCache, so with any other IMemoryCache
           // implementation this method does nothing.
           var memCache = _memoryCache as MemoryCache;
            if (memCache != null)
            {
                memCache.Clear();
            }
        }

        public async Task StartAsync(CancellationToken cancellationToken)
        {
            // The cache is filled before the schedule is armed. A failure here propagates out of
            // StartAsync, unlike failures inside the timer handler.
            await BuildConnections();
            await ScheduleJob(cancellationToken);
        }

        public async Task StopAsync(CancellationToken cancellationToken)
        {
            // This halts a pending timer without releasing it; Dispose releases it.
            _timer?.Stop();
            await Task.CompletedTask;
        }

        public virtual void Dispose()
        {
            _timer?.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
