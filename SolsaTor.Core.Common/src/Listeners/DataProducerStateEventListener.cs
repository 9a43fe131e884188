/*
 * Builds a tab-separated text log of data-producer and Bluetooth events. Subscribing writes a
 * header row, then each event appends one row through Update. The subscription tokens are returned
 * to the base listener.
 */
using System;
using System.Collections.Generic;
using SelreLix.Core.Events;

namespace SolsaTor.Core.Common.Listeners
{
	public class DataProducerStateEventListener : TxtEventBusListener
	{
		public DataProducerStateEventListener(string reportType, string dataType) : base(reportType, dataType)
		{

		}

		protected override List<SubscriptionToken> SubscribeInner()
		{
			// The header is written before subscribing, so it precedes every event row.
			Update("时间\t状态");
			return new List<SubscriptionToken>{
				EventBus.Instance.Subscribe<DataProducerStateEvent>((e) =>
			    {
					Update($"{e.Time}\t{e.State}");
			    }),
                EventBus.Instance.Subscribe<BluetoothStateEvent>((e) =>
                {
					// Bluetooth rows are stamped with the local clock at logging time, while
					// producer rows use the event's own Time.
					Update($"{DateTime.Now}\tBluetoothState: {e.State}");
                }),
				EventBus.Instance.Subscribe<BluetoothErrorEvent>((e) =>
				{
					// A missing exception is written as the literal text "null", so the row keeps
					// the same shape.
					Update($"{DateTime.Now}\tBluetoothError: Message={e.ErrMessage}, Exception: {(e.Exception == null ? "null" : e.Exception.ToString())}");
				}),
			};
		}
	}
}
