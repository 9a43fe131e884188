/*
 * Base for listeners that collect text lines from event bus subscriptions and append them to a
 * cache file. Subclasses return their subscription tokens from SubscribeInner, which the
 * constructor reaches through Subscribe. They write lines into a shared StringBuilder with Update.
 * Save flushes that buffer to a file inside a folder named after the report id. The file path is
 * fixed on the first non-empty save, so Start must be called before then to put the right
 * timestamp in the file name.
 */
using SelreLix.Core.Events;
using SelreLix.Core.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SolsaTor.Core.Common.Listeners
{
    public abstract class TxtEventBusListener : IEventBusListener
    {
        private DateTime _startTime;
        private string _path;
        private string _directory;
        private string _dataType;
        public TxtEventBusListener(string reportType, string dataType)
        {
            // Without a report type, files go directly under the Cache folder; otherwise they go
            // under a subfolder named after the type.
            if (String.IsNullOrEmpty(reportType))
                _path = Path.Combine(FileSystemConstants.AppDataDirectory, "Cache");
            else
                _path = Path.Combine(FileSystemConstants.AppDataDirectory, "Cache",reportType);

            _dataType = dataType;

            // Because this runs in the base constructor, SubscribeInner executes before the
            // derived constructor body has assigned any of its own fields.
            Subscribe();
        }

        public void Start(DateTime time)
        {
            _startTime = time;
        }

        protected abstract List<SubscriptionToken> SubscribeInner();
        protected void Update(string str)
        {
            _sb.AppendLine(str);
        }

        public void Save(long reportId)
        {
            // An empty buffer writes nothing and does not fix the path, so the folder is chosen by
            // the first save that has data.
            if (_sb.Length == 0) return;
            if (String.IsNullOrEmpty(_directory))
            {
                _directory = Path.Combine(_path, reportId.ToString());
                // _path changes here from a folder to a file, so later saves reuse this file even
                // if they pass a different reportId. A data type X gives X_yyyyMMddHHmmss.txt;
                // without one the name is just yyyyMMddHHmmss.txt.
                _path = Path.Combine(_directory, (String.IsNullOrEmpty(_dataType) ? "" : _dataType + "_") + this._startTime.ToString("yyyyMMddHHmmss") + ".txt");
            }
            if (!Directory.Exists(_directory))
                Directory.CreateDirectory(_directory);
            var str = _sb.ToString();
            // The buffer is cleared before writing, so each save appends only the lines added
            // since the previous save.
            _sb.Clear();
            File.AppendAllText(_path, str);
        }
        protected StringBuilder _sb = new StringBuilder();
        private List<SubscriptionToken> _subscriptionTokenList = new List<SubscriptionToken>();

        public virtual void Subscribe()
        {
            // Existing tokens are released first, so calling Subscribe again replaces the handlers
            // instead of registering them twice.
            if (_subscriptionTokenList?.Count > 0)
            {
                Unsubscribe();
            }

            _subscriptionTokenList = SubscribeInner();
        }

        public void Unsubscribe()
        {
            if (_subscriptionTokenList?.Count > 0)
            {
                foreach (var token in _subscriptionTokenList)
                    EventBus.Instance.Unsubscribe(token);
                _subscriptionTokenList.Clear();
            }
        }
    }
}
