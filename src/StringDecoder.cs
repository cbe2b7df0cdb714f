/*
 * Turns integer ids into strings by reading encrypted records from an embedded manifest resource,
 * and caches the results by id. GetString takes the cache lock and calls DecodeString on a miss.
 * The first decode opens the resource through BinaryStreamReader, reads the key header and derives
 * the key from callerCheck, KeyMarker and the assembly's public key token. Each record is then
 * located from its id and the key, unmasked byte by byte, optionally decompressed, turned into
 * text, interned and cached in StringCache. The reader, key and state fields are set on that first
 * decode and reused afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Runtime.CompilerServices;


internal static partial class StringDecoder
{
    /// <summary>
    /// Accumulates the results of the first-decode checks; it is later compared with fixed values
    /// to choose how a record's text is produced.
    /// </summary>
    static int state = default(int);
    /// <summary>
    /// Public key token of the executing assembly, or null when it has none; bytes 0 to 7 of it can
    /// mask record data.
    /// </summary>
    static byte[] publicKeyToken;
    /// <summary>
    /// Derived once on the first decode and mixed into each record's offset and length words.
    /// </summary>
    static int key;

    static BinaryStreamReader reader;
    /// <summary>
    /// Read from the header only when the header word is zero; -1 means each record stores its own
    /// key length.
    /// </summary>
    static short keyLength;
    static StringCache cache;
    static CallerFlags callerFlags;

    #region Code : StackFrame
    /// <summary>
    /// Built by the static constructor from the caller it sees, then read and zeroed on the first
    /// decode, so it enters the key once.
    /// </summary>
    static int callerCheck;
    /// <summary>
    /// One key used for every record when the header gives a nonzero byte count.
    /// </summary>
    static byte[] sharedKey;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static StringDecoder()
    {
        int trap;
        int seed = 264398429;
        int mix = 292383098 + seed;
        // The cache capacity argument comes from the same seed values the rest of the method uses.
        cache = new StringCache(787328169 ^ seed ^ mix);
        int depth = 1;
        // Skipping one frame and then taking frame 0 selects the method that triggered this static
        // constructor.
        StackTrace trace = new StackTrace(depth, false);
        depth--;
        StackFrame sf = trace.GetFrame(depth);
        trap = ~-~-~-(-~~-~(1619454973 - seed - mix)) ^ -~~-(-~-~-~~((-1009273830 ^ seed) + mix));
        MethodBase mb = sf == null ? null : sf.GetMethod();
        if (sf != null) trap ^= -~~-~-~-~(507000369 - seed - mix);
        Type type = mb == null ? null : mb.DeclaringType;
        // Each caller category XORs a different term into trap and sets its own callerFlags bit,
        // so the branch taken changes callerCheck and, through it, the derived key.
        if (type == typeof(RuntimeMethodHandle))
        {
            trap ^= (787327661 ^ seed ^ mix) + depth;
            callerFlags |= CallerFlags.Hack;
        }
        else if (type == null)
        {
            trap ^= ~-(-~~-(-~~-~(-292420146 - seed + mix)));
            callerFlags = CallerFlags.Unknown | callerFlags;
        }
        else if (type.Assembly != typeof(StringDecoder).Assembly)
        {
            callerFlags |= CallerFlags.Assembly;
            trap ^= (1134044317 ^ seed) - mix;
        }
        else
        {
            trap ^= -~~-~-~-~(-821203995 + seed + mix) - depth;
            callerFlags |= CallerFlags.Manager;
        }
        callerCheck = trap + callerCheck;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetString(int id)
    {
        string text = null;
        StringCache lockTarget = null;

        // The whole lookup and decode runs under the cache lock, so the reader's stream position
        // and the first-decode setup are never shared by two threads at once.
        lock (lockTarget = cache)
            if ((text = cache.Find(id)) == null)
                return DecodeString(id);
        return text;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string DecodeString(int id)
    {
        // Checked again because a recursive redirect may reach an id that is already cached.
        string text = cache.Find(id);
        if (text != null) return text;

        int seed = -1210666573;
        int mix = seed ^ 1671027599;
        int currentKey;
        // First decode only: open the resource, read the header and derive the key; later calls
        // reuse key.
        if (reader == null)
        {
            Assembly _px = Assembly.GetExecutingAssembly();
            Assembly _pxk = Assembly.GetCallingAssembly();

            state |= -476063239 - seed + mix;
            Assembly _p = _px;
            // The resource name is built two UTF-16 chars per int, with low or high half first as
            // each line dictates, so the exact order of these appends matters.
            StringBuilder nameBuilder = new StringBuilder();
            int chars = 1133640591 ^ seed ^ mix;
            nameBuilder.Append((char)chars).Append((char)(chars >> 16));
            chars = -1813969902 + seed + mix;
            nameBuilder.Append((char)(chars >> 16)).Append((char)chars);
            chars = -1407255571 - seed ^ mix;
            nameBuilder.Append((char)(chars >> 16)).Append((char)chars);
            chars = (1134115825 ^ seed) - mix;
            nameBuilder.Append((char)chars).Append((char)(chars >> 16));
            chars = 59664258 - seed + mix;
            nameBuilder.Append((char)(chars >> 16)).Append((char)chars);
            chars = seed ^ 1134558087 ^ mix;
            nameBuilder.Append((char)chars).Append((char)(chars >> 16));
            chars = seed + -1813904359 + mix;
            nameBuilder.Append((char)chars).Append((char)(chars >> 16));
            Stream resourceStream = _p.GetManifestResourceStream(nameBuilder.ToString());
            int notc = 2;
            // Frame 0 after skipping two is the method two calls above this one; its declaring
            // type adjusts state the same way the static constructor's check does.
            StackTrace _stc = new StackTrace(notc, false);
            state ^= -1943653067 - seed - mix | notc;
            notc -= 2;
            StackFrame _sf = _stc.GetFrame(notc);

            MethodBase _mb = _sf == null ? null :  _sf.GetMethod();
            state ^= notc + (1943659665 + seed + mix);

            Type _t = _mb == null ? null : _mb.DeclaringType;

            if (_sf == null)
                state ^= -1943870398 - seed ^ mix;

            bool _b = _t == typeof(RuntimeMethodHandle);
            state ^= seed + 477673769 - mix;
            if (!_b)
            {
                _b = _t == null;
                if (_b)
                    state ^= (seed ^ -1671077916) + mix;
            }

            if (_b == (_stc != null)) state = 32 ^ state;


            state ^= 477680111 + seed - mix | notc + 1;

            reader = new BinaryStreamReader(resourceStream);

            // A zero header means no shared key and the next word sets keyLength; otherwise the
            // header is the byte count of the shared key.
            short header = (short)(reader.ReadInt16() ^ (short)(-~-~-~~-~(1671006792 ^ seed ^ mix)));
            if (header == 0)
                keyLength = (short)(reader.ReadInt16() ^ (short)~-(-~~-(-~~-~(-1943680891 - seed - mix))));
            else
                sharedKey = reader.ReadBytes(header);

            _pxk = _px;
            AssemblyName _pn;
            try
            {
                // If GetName throws, an AssemblyName is rebuilt from the full name so that the
                // token can still be read.
                _pn = _pxk.GetName();
            }
            catch
            { _pn = new AssemblyName(_pxk.FullName); }

            publicKeyToken = _pn.GetPublicKeyToken();
            // An empty token is treated as no token.
            if (publicKeyToken != null && publicKeyToken.Length == 0) publicKeyToken = null;

            int _sk = callerCheck;
            callerCheck = 0;
            long marker = KeyMarker.Get();

            _sk ^= (int)(uint)marker;
            _sk ^= seed + -679705052 + mix;
            _sk ^= -2071686912 - seed ^ mix;

            int mixed = _sk + ((1143831946 ^ seed) - mix) ^ (1031248833 - seed ^ mix);
            int step = seed + 1943659654 + mix;
            // The iterator's values are folded into mixed with a step that shrinks each round, and
            // the result feeds adjust below.
            IteratorHolders.RepeatingIterator iterator = new IteratorHolders.RepeatingIterator(seed ^ -1671027599 | mix);
            iterator.limit = mixed;
            ICursor<int> values = ((ISequence<int>)iterator).GetCursor();
            try
            {
                while (((ICursor)values).MoveNext())
                {
                    int value = values.GetCurrent();
                    mixed ^= value - step;
                    step -= 3 + mixed >> 8;
                }
            }
            finally
            {
                if (values != null)
                    values.Release();
            }

            int adjust = (-477668316 - seed + mix) * mixed % ((1646266778 ^ seed) - mix);
            _sk ^= -~-~~-(-~~(1974083147 + seed ^ mix));
            _sk += adjust;

            key = _sk;
            currentKey = _sk;

            state = state & (1402591261 ^ seed) - mix ^ 1943666325 + seed + mix;

            if (((int)callerFlags & -~-~-~~-~(-477673600 - seed ^ mix)) == 0)
                state = (seed ^ 1669768261) - mix;
        }
        else
            currentKey = key;

        // A particular state value skips decoding entirely and returns a fixed three-character
        // string.
        if (state == (477695955 + seed ^ mix))
            return new string(new char[] { (char)(-1943659449 - seed - mix), '0', (char)(477673649 + seed ^ mix) });

        // The record's position in the stream is derived from the id and the key; seeking there is
        // what selects the record.
        int entryOffset = id ^ 618422678 - seed - mix ^ currentKey;
        entryOffset ^= 2120662587 ^ seed ^ mix;

        reader.GetStream().Position = (long)entryOffset;
        
        byte[] _e;
        if (sharedKey != null)
            _e = sharedKey;
        else
        {
            short c;
            // With keyLength -1 the record's own key length is read here, masked with the entry
            // offset.
            if (keyLength == -1)
                c = (short)(reader.ReadInt16() ^ seed + 477690489 - mix ^ entryOffset);
            else
                c = keyLength;

            if (c == 0) _e = null;
            else
            {
                _e = reader.ReadBytes(c);
                int i = 0;
                for (; i != _e.Length; i++)
                    _e[i] ^= (byte)(key >> ((i & 3) << 3));
            }
        }
        int len = reader.ReadInt32() ^ entryOffset ^ -~-~-~~-~(seed ^ -1813395362 ^ mix) ^ currentKey;
        // A sentinel length marks a redirect record that carries a different id instead of text.
        if (len == (-477673611 - seed | mix))
        {
            byte[] buf = reader.ReadBytes(4);

            id = seed + -2090217407 + mix ^ currentKey;

            // The four bytes fill bits 0–7, 24–31, 8–15 and 16–23 from buf[2], buf[1], buf[0] and
            // buf[3]. The value is XORed with the negated derived term and decoded again, so the
            // result is cached under the new id.
            id = (buf[2] | buf[3] << 16 | buf[0] << 8 | buf[1] << 24) ^ (-id);

            return DecodeString(id);
        }

        bool asciiText = (len & ((seed ^ 1134156687) - mix)) != 0;
        bool skipIntern = (len & ((seed ^ -476456049) - mix)) != 0;
        bool compressed = (len & (1277565935 - seed ^ mix)) != 0;

        len &= -209238154 - seed + mix;

        byte[] _encoding = _e;
        byte[] tempBuf = reader.ReadBytes(len);
        byte[] temp = _encoding;

        byte b1 = temp[1];
		int l1 = tempBuf.Length;
		// Addition binds before XOR, so b2 = (11 + l1) ^ (b1 + 7); for example l1 = 5 and b1 = 2
		// give 16 ^ 9 = 25.
		byte b2 = (byte)(11 + l1 ^ b1 + 7);

		// Seeding reads temp[0], temp[1] and temp[2], so the record key needs at least three
		// bytes.
		uint num2 = (temp[0] | (uint)temp[2] << 8) + ((uint)b2 << 3);
		ushort num3 = 0;
		for (int i = 0; i < l1; ++i)
		{
			if ((1 & i) == 0)
			{
				// The generator advances once every two bytes; its high 16 bits supply the low
				// byte for the even index and the high byte for the following odd one.
				num2 = num2 * (uint)(477887622 + seed - mix) + (uint)(-1941920078 - seed ^ mix);
				num3 = (ushort)(num2 >> 16);
			}
			byte b3 = (byte)num3;
			num3 >>= 8;
			byte num4 = tempBuf[i];
			tempBuf[i] = (byte)(num4 ^ b1 ^ (b2 + 3) ^ b3);
			// b2 takes the encrypted byte, so each output depends on the previous input byte and
			// the loop must run in order.
			b2 = num4;
		}


        byte[] byteResult = tempBuf;
        if ((publicKeyToken == null) != (state == 1945267351 + seed + mix))
        {
            for (int i = 0; i < len; i++)
            {
                byte keybyte = publicKeyToken[7 & i];
                // Rotates the token byte left by 3, e.g. 0x81 becomes 0x0C, cycling through token
                // bytes 0 to 7.
                keybyte = (byte)(keybyte << 3 | keybyte >> 5);
                byteResult[i] = (byte)(byteResult[i] ^ keybyte);
            }
        }

        int encodingType = state - 12;
        int textLength;

        if (!compressed)
        {
            _encoding = byteResult;
            textLength = len;
        }
        else
        {
            // The uncompressed length takes bits 0–7 from byte 2, 8–15 from byte 3, 16–23 from
            // byte 0 and 24–31 from byte 1; the compressed data starts at offset 4.
            textLength = byteResult[2] | byteResult[0] << 16 | byteResult[3] << 8 | byteResult[1] << 24;

            _encoding = new byte[textLength];

            Decompress(byteResult, 4, _encoding);
        }

        // The ASCII path widens each byte to one char; otherwise the bytes are read as
        // little-endian UTF-16.
        if (asciiText && encodingType == -1942051735 - seed - mix)
        {
            char[] decodeChars = new char[textLength];
            for (int i = 0; i < textLength; i++)
                decodeChars[i] = (char)_encoding[i];

            text = new string(decodeChars);
        }
        else
            text = Encoding.Unicode.GetString(_encoding, 0, _encoding.Length);

        // Because << binds after +, the low two bits of encodingType are added into the sum before
        // the whole sum is shifted left by 5.
        encodingType += (-1671026704 ^ seed) + mix + (encodingType & 3) << 5;

        // When the adjusted value misses the expected constant, the decoded text is replaced by a
        // number formatted with a one-character format string.
        if (encodingType != -1942047607 - seed - mix)
        {
            int number = id + len ^ (seed + 476737169 ^ mix) ^ encodingType & -1943658244 - seed - mix;

            int formatChar = seed + 1943659625 + mix;
            text = number.ToString(new StringBuilder().Append((char)(byte)formatChar).ToString());
        }

        // Records flagged to skip interning are returned without being cached, so they are decoded
        // again on every request.
        if (!skipIntern)
        {
            text = string.Intern(text);

            cache.Add(id, text);
        }

        return text;
    }

    /// <summary>
    /// Expands a back-reference stream into output until output is full. Matches copy byte by byte,
    /// so a match may overlap the bytes it is writing.
    /// </summary>
    static void Decompress(byte[] source, int offset, byte[] output)
    {
        int written = 0;
        int mask = 0;
        int flags = 0;
        mask = 128;
        int total = output.Length;
        while (written < total)
        {
            // The mask starts at 128, so the first shift reaches 256 and loads a flag byte; each
            // flag byte governs the next eight items, bit 0 first.
            if ((mask = mask << 1) == 256)
            {
                mask = 1;
                flags = source[offset++];
            }
            if ((flags & mask) != 0)
            {
                // A match takes two bytes: the top six bits give length 3 to 66 and the low ten
                // bits give distance 0 to 1023; for example 0x08 0x05 gives length 5 and distance
                // 5.
                int length = (source[offset] >> 2) + 3;
                int distance = (source[offset] << 8 | source[offset + 1]) & 1023;
                offset += 2;
                int from = written - distance;
                // A distance reaching before the start of the output stops decoding and leaves the
                // rest of output zero.
                if (from < 0)
                {
                    return;
                }
                // The copy also stops when output is full, even if the match is longer.
                while ((length = length - 1) >= 0 && written < total)
                {
                    output[written++] = output[from++];
                }
                continue;
            }
            // A clear flag bit copies one literal byte.
            output[written++] = source[offset++];
        }
    }
    #endregion

    #region Class : BinaryStreamReader // Buffering binary reader
    /// <summary>
    /// Little-endian reader over the resource stream that throws EndOfStreamException when a
    /// fixed-size read comes up short.
    /// </summary>
    private sealed class BinaryStreamReader
    {
        private Stream stream;
        private byte[] buffer;

        public BinaryStreamReader(Stream s)
        {
            stream = s;
            buffer = new byte[4];
        }

        public Stream GetStream()
        {
            return stream;
        }

        public short ReadInt16()
        {
            Fill(2);
            return (short)(buffer[0] | buffer[1] << 8);
        }

        public int ReadInt32()
        {
            Fill(4);
            // Byte 0 is least significant; for example the bytes 01 00 00 80 read as -2147483647.
            return buffer[0] | buffer[1] << 8 | buffer[2] << 16 | buffer[3] << 24;
        }

        private void ThrowEndOfStream()
        {
            throw new EndOfStreamException();
        }

        /// <summary>
        /// Loops because Stream.Read may return fewer bytes than asked; a zero return means the
        /// stream ended.
        /// </summary>
        private void Fill(int count)
        {
            int num = 0;
            int tempNum;
            if (count == 1)
            {
                tempNum = stream.ReadByte();
                if (tempNum == -1)
                    ThrowEndOfStream();
                buffer[0] = (byte)tempNum;
            }
            else
            {
                do
                {
                    tempNum = stream.Read(buffer, num, count - num);
                    if (tempNum == 0)
                        ThrowEndOfStream();
                    num += tempNum;
                }
                while (num < count);
            }
        }

        /// <summary>
        /// Nulls both fields, so later reads fail instead of using a closed stream.
        /// </summary>
        public void Close()
        {
            Stream s = stream;
            stream = null;
            if (s != null) s.Close();
            buffer = null;
        }

        /// <summary>
        /// Returns fewer bytes than asked when the stream ends early, by copying the bytes read
        /// into a shorter array.
        /// </summary>
        public byte[] ReadBytes(int maxBytes)
        {
            if (maxBytes < 0)
                throw new ArgumentOutOfRangeException();

            byte[] result = new byte[maxBytes];
            int tempBytes = 0;

            do
            {
                int readed = stream.Read(result, tempBytes, maxBytes);
                if (readed == 0) break;
                tempBytes += readed;
                maxBytes -= readed;
            }
            while (maxBytes > 0);

            if (tempBytes != result.Length)
            {
                byte[] temp = new byte[tempBytes];
                Buffer.BlockCopy(result, 0, temp, 0, tempBytes);
                result = temp;
            }
            return result;
        }
    }
    #endregion

    #region Class : StringCache
    /// <summary>
    /// Open-addressing table keyed by int id with linear probing; its length stays a power of two,
    /// so hash &amp; (length - 1) gives the start slot.
    /// </summary>
    internal sealed class StringCache
    {
        private CacheEntry[] entries;
        private int count;

        public StringCache() { entries = new CacheEntry[16]; }

        /// <summary>
        /// Doubles from 16 until the length reaches twice maxSize, e.g. 20 gives 64; on int
        /// overflow it falls back to 16.
        /// </summary>
        public StringCache(int maxSize)
        {
            int oldLen = 16;
			maxSize <<= 1;
			while (oldLen < maxSize && oldLen > 0)
				oldLen <<= 1;
			if (oldLen < 0)
				oldLen = 16;
			entries = new CacheEntry[oldLen];
        }

        public int GetCount()
        {
            return count;
        }

        /// <summary>
        /// Rehashes every occupied slot into a table twice as long; if the doubled length
        /// overflows, the table is left as it is.
        /// </summary>
        private void Grow()
        {
            CacheEntry[] oldEntities = entries;
            int oldLen = oldEntities.Length;

            int newLen = oldLen * 2;
            if (newLen <= 0) return;
            CacheEntry[] allEntities = new CacheEntry[newLen];
            int added = 0;

            for (int i = 0; i < oldLen; i++)
            {
                string s;
                if ((s = oldEntities[i].value) != null)
                {
                    int ih;

                    int index = (ih = oldEntities[i].hash) & newLen - 1;

                    while (true)
                    {
                        if (allEntities[index].value == null)
                        {
                            allEntities[index].value = s;
                            allEntities[index].hash = ih;
                            added++;
                            break;
                        }
                        ++index;
                        if (index >= newLen)
                            index = 0;
                    }
                }
            }
            entries = allEntities;
            count = added;
        }

        public string Find(int nameHash)
        {
            CacheEntry[] current = entries;
            int maxEntities = current.Length;
            int index = nameHash & maxEntities - 1;
            string result = null;

            while (true)
            {
                // The hash is compared before the empty check, so id 0 can match a never-used slot
                // and still return null.
                if (current[index].hash == nameHash)
                { result = current[index].value; break; }

                if (current[index].value == null)
                    break;

                ++index;
                if (index >= maxEntities)
                    index = 0;
            }
            return result;
        }

        /// <summary>
        /// A matching hash replaces the value without changing count; a new entry grows the table
        /// once count passes half its length, keeping empty slots available for probing.
        /// </summary>
        public void Add(int nameHash, string name)
        {
            int num;
            CacheEntry[] current = entries;

            int maxEntities = current.Length;

            bool hashNameIsNull;

            int num2 = maxEntities >> 1;
            num = nameHash & maxEntities - 1;
            while (true)
            {
                int entitie = current[num].hash;

                hashNameIsNull = current[num].value == null;
                if (entitie == nameHash || hashNameIsNull)
                {
                    current[num].value = name;
                    if (hashNameIsNull)
                    {
                        current[num].hash = nameHash;
                        count++;
                        if (count > num2)
                            Grow();
                    }
                    return;
                }

                num++;
                if (num >= maxEntities)
                    num = 0;
            }
        }

        // string cache
        internal struct CacheEntry
        {
            /// <summary>
            /// An entry counts as occupied only when value is non-null.
            /// </summary>
            public int hash;
            public string value;
        }
    }
    #endregion
}
