using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.Upgrade {
}
