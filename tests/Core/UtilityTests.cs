/*
 * Covers general utilities from BRITEVEX.Core. CryptoUtils sends its calls through a pluggable
 * ICrypter, and there are also a pool that clears returned objects, an object counter measured
 * against a snapshot, the ActionNative and IVAction delegate wrappers, and string, time and random
 * helpers. RsaCrypter plugs the BCL's RSA, MD5 and HMAC-MD5 into CryptoUtils. The crypto test
 * resets the static Crypter to null in a finally block, so later tests start without a crypter.
 * Weighted is the smallest IPriorityWeighted the random priority pick accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using BRITEVEX.Core;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Core
{
    /// <summary>The caller's crypto provider: RSA and MD5 from the BCL.</summary>
    class RsaCrypter : ICrypter
    {
        /// <summary>
        /// Builds an RSA instance from an XML key string, and callers dispose it with using. The
        /// public-only XML serves to encrypt and verify, the private one to decrypt and sign.
        /// </summary>
        static RSA Rsa(string xml) { var rsa = RSA.Create(); rsa.FromXmlString(xml); return rsa; }
        /// <summary>
        /// The HMAC is keyed with the UTF-8 bytes of the key string.
        /// </summary>
        public byte[] GetHashMD5(byte[] data, string key) { return HMACMD5.HashData(System.Text.Encoding.UTF8.GetBytes(key), data); }
        public byte[] GetMD5(byte[] data) { return MD5.HashData(data); }
        /// <summary>
        /// The symmetric ciphers throw, so only the RSA, MD5 and signature paths work with this
        /// crypter.
        /// </summary>
        public byte[] EncryptRijndael(byte[] data, string password) { throw new NotSupportedException(); }
        public byte[] DecryptRijndael(byte[] data, string password) { throw new NotSupportedException(); }
        public byte[] EncryptTripleDES(byte[] data, byte[] key, byte[] iv) { throw new NotSupportedException(); }
        public byte[] DecryptTripleDES(byte[] data, byte[] key, byte[] iv) { throw new NotSupportedException(); }
        /// <summary>
        /// OAEP with SHA-1 padding, which DecryptRSA must use as well for decryption to succeed.
        /// </summary>
        public byte[] EncryptRSA(byte[] data, string xmlKey) { using (var rsa = Rsa(xmlKey)) return rsa.Encrypt(data, RSAEncryptionPadding.OaepSHA1); }
        public byte[] DecryptRSA(byte[] data, string xmlKey) { using (var rsa = Rsa(xmlKey)) return rsa.Decrypt(data, RSAEncryptionPadding.OaepSHA1); }
        /// <summary>
        /// The combined methods simply delegate to plain RSA.
        /// </summary>
        public byte[] EncryptCombine(byte[] data, string xmlKey) { return EncryptRSA(data, xmlKey); }
        public byte[] DecryptCombine(byte[] data, string xmlKey) { return DecryptRSA(data, xmlKey); }
        /// <summary>
        /// Key generation does nothing, because keys arrive from the caller as XML strings.
        /// </summary>
        public void GenerateKeyPairRSA() { }
        public void GenerateKeyTripleDES() { }
        /// <summary>
        /// Signs with SHA-256 and PKCS#1 v1.5 padding, and VerifySign uses the same pair.
        /// </summary>
        public byte[] SignData(byte[] data, string xmlKey) { using (var rsa = Rsa(xmlKey)) return rsa.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1); }
        public bool VerifySign(byte[] data, byte[] signature, string xmlKey) { using (var rsa = Rsa(xmlKey)) return rsa.VerifyData(data, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1); }
    }

    class Weighted : IPriorityWeighted { public int Weight { get; set; } public int Priority { get; set; } }

    public class UtilityTests
    {
        [Fact]
        public void CryptoUtilsRunsThroughTheCallersCrypter()
        {
            try
            {
                CryptoUtils.Crypter = new RsaCrypter();
                // Expected lowercase hex MD5 digest of the string "abc".
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", CryptoUtils.GetMD5Hash("abc"));
                using (var rsa = RSA.Create(1024))
                {
                    // ToXmlString(false) exports only the public key, while true also includes the
                    // private parameters.
                    string pub = rsa.ToXmlString(false), priv = rsa.ToXmlString(true);
                    Assert.Equal(new byte[] { 1, 2, 3 }, CryptoUtils.DecryptRSA(CryptoUtils.EncryptRSA(new byte[] { 1, 2, 3 }, pub), priv));
                    var signature = CryptoUtils.SignData(new byte[] { 5 }, priv);
                    Assert.True(CryptoUtils.VerifySign(new byte[] { 5 }, signature, pub));
                    // A different message checked against the same signature must fail.
                    Assert.False(CryptoUtils.VerifySign(new byte[] { 6 }, signature, pub));
                }
                // Without a crypter, CryptoUtils throws exactly System.Exception rather than a
                // null reference error.
                CryptoUtils.Crypter = null;
                Assert.Throws<Exception>(() => CryptoUtils.GetMD5(new byte[1]));
            }
            finally { CryptoUtils.Crypter = null; }
        }

        [Fact]
        public void PoolClearsReturnedObjectsAndReusesThem()
        {
            // The clear action runs when an object is returned, so a rented list comes back empty.
            var pool = ObjectPool.Create<List<int>>(list => list.Clear());
            var first = pool.Rent();
            first.Add(1);
            pool.Return(first);
            // Assert.Same shows that the returned list is reused rather than a new one being made.
            Assert.Same(first, pool.Rent());
            Assert.Empty(first);

            List<int> fixedValue;
            // Disposing the RentFixed wrapper returns its Value to the pool and clears it, just as
            // Return does.
            using (var pooled = pool.RentFixed()) { fixedValue = pooled.Value; fixedValue.Add(2); }
            Assert.Same(fixedValue, pool.Rent());
            Assert.Empty(fixedValue);
        }

        [Fact]
        public void ObjectCounterCountsLinksAgainstTheSnapshot()
        {
            // The snapshot sets a baseline. CompareTypeWithShapshot then reports a changed type as
            // "type - [before, now]", here going from 0 to 3 Links.
            ObjectCounter.DoShapshot();
            var links = Enumerable.Range(0, 3).Select(i => new ObjectCounter.Link(typeof(Weighted))).ToList();
            Assert.Contains(typeof(Weighted) + " - [0, 3]", ObjectCounter.CompareTypeWithShapshot());
            // KeepAlive keeps the links reachable until the comparison has run.
            GC.KeepAlive(links);

            // IncPointer returns the key used in the pointer counter. The copy shows 1 after the
            // increment and 0 after DecPointer, with the entry still present.
            var info = ObjectCounter.IncPointer(new List<Weighted>());
            Assert.Equal(1, ObjectCounter.GetPointerCounterCopy()[info]);
            ObjectCounter.DecPointer(info);
            Assert.Equal(0, ObjectCounter.GetPointerCounterCopy()[info]);
        }

        [Fact]
        public void ActionNativeAddsRemovesAndTreatsEmptyAsNull()
        {
            // The wrapper starts as null, and += on null creates it.
            ActionNative<int> ev = null;
            var sum = 0;
            Action<int> handler = x => sum += x;
            ev += handler;
            ev += handler;
            // The handler was added twice, so 2 is added twice (sum 4). After one removal, 3 is
            // added once, giving 7.
            ev.SafeInvoke(2);
            ev -= handler;
            ev.SafeInvoke(3);
            Assert.Equal(7, sum);
            ev -= handler;
            Assert.True(ev == null);
            // Once the last handler is removed, ev compares equal to null and SafeInvoke does
            // nothing, so the sum stays 7.
            ev.SafeInvoke(100);
            Assert.Equal(7, sum);

            var empty = new ActionNative();
            // An ActionNative with no handlers compares equal to null, and any two empty ones
            // share a hash code. Plain Invoke on it throws NullReferenceException, unlike
            // SafeInvoke.
            Assert.True(empty == null);
            Assert.Equal(new ActionNative().GetHashCode(), empty.GetHashCode());
            Assert.Throws<NullReferenceException>(() => empty.Invoke());
        }

        [Fact]
        public void ActionOptimizedInvokeSlowAllowsHandlersToUnsubscribe()
        {
            IVAction<int> ev = null;
            var calls = new List<string>();
            Action<int> once = null;
            // This handler removes itself while the event is running. InvokeSlow lets that happen
            // and still runs the other handler.
            once = x => { calls.Add("once" + x); ev -= once; };
            ev += once;
            ev += x => calls.Add("always" + x);

            ev.InvokeSlow(1);
            ev.SafeInvoke(2);
            // "once" ran only on the first call, so the second call reached only the "always"
            // handler.
            Assert.Equal(new[] { "once1", "always1", "always2" }, calls);

            // A handler that throws leaves nothing behind for the next call.
            Action<int> failing = x => { throw new InvalidOperationException(); };
            ev += failing;
            // SafeInvoke lets the handler's exception reach the caller.
            Assert.Throws<InvalidOperationException>(() => ev.SafeInvoke(3));
            ev -= failing;
            calls.Clear();
            // Only the "always" handler runs for 4.
            ev.SafeInvoke(4);
            Assert.Equal(new[] { "always4" }, calls);
        }

        [Fact]
        public void StringAndTimeRules()
        {
            // Letters and digits pass without being listed, and the second argument only adds
            // extra symbols. A leading space is refused unless allowSpaceLeft is set, and empty
            // input throws ArgumentException.
            Assert.True(StringUtils.IsAllowedAllSymbols("ab_1", "_"));
            Assert.False(StringUtils.IsAllowedAllSymbols("ab-1", "_"));
            Assert.False(StringUtils.IsAllowedAllSymbols(" ab", " "));
            Assert.True(StringUtils.IsAllowedAllSymbols(" ab", " ", allowSpaceLeft: true));
            Assert.Throws<ArgumentException>(() => StringUtils.IsAllowedAllSymbols("", "_"));
            // Each of the 20 characters is drawn from the given alphabet.
            Assert.All(StringUtils.RandomString(20, "xy").ToCharArray(), c => Assert.Contains(c, "xy"));
            // Each capital letter after the first becomes "_" followed by its lower case, so
            // HelloWorld gives hello_world.
            Assert.Equal("hello_world", "HelloWorld".ToLowerWithUnderscopes());

            TimeSpan h(int hours) => TimeSpan.FromHours(hours);
            // A start later than the end wraps past midnight, so 22 to 2 contains 23 and 1. The
            // start is excluded (22 is false) and the end is included (10 lies in 9 to 10), while
            // 3 is outside.
            Assert.True(h(23).IsInRange(h(22), h(2)));
            Assert.True(h(1).IsInRange(h(22), h(2)));
            Assert.False(h(22).IsInRange(h(22), h(2)));
            Assert.False(h(3).IsInRange(h(22), h(2)));
            Assert.True(h(10).IsInRange(h(9), h(10)));
            // One day after the Unix epoch is 86400 seconds.
            Assert.Equal(86400UL, new DateTime(1970, 1, 2).ToUNIXFormat());
        }

        [Fact]
        public void RandomPicksRespectBoundsAndWeights()
        {
            // Running 200 rounds makes it very likely that a wrong bound or weight would show up
            // at least once.
            for (var i = 0; i < 200; i++)
            {
                // The upper bound is exclusive, so 3 to 5 yields only 3 or 4.
                Assert.InRange(RandomUtils.GetRandomNumber(3, 5), 3, 4);
                // A weight of 0 is never chosen, so "b", the only positive weight, is always
                // picked.
                Assert.Equal("b", RandomUtils.GetRandomElementWeighted(new SMDictionary<string, int> { { "a", 0 }, { "b", 5 } }));
                // The higher priority wins before weight is considered, so Priority 2 beats the
                // Priority 1 item even though it has weight 9. Within Priority 2, the weight-0
                // item is never picked, which leaves the one with weight 1.
                var pick = RandomUtils.GetRandomElementPriorityWeighted(new List<Weighted> { new Weighted { Weight = 9, Priority = 1 }, new Weighted { Weight = 1, Priority = 2 }, new Weighted { Weight = 0, Priority = 2 } });
                Assert.Equal((1, 2), (pick.Weight, pick.Priority));
            }
        }
    }
}
