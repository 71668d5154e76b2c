/*
 * Maps integer ids to strings stored in an embedded manifest resource. GetString serves repeats
 * from a locked dictionary and otherwise calls Resolve. On its first use Resolve opens the
 * resource, reads the key header, and derives a key from seed, which the static constructor sets
 * after looking at the call stack. It then seeks to each entry at a position computed from the id
 * and that key. The entry is decoded with a byte keystream, optionally XORed with the assembly's
 * public key token, optionally expanded by Decompress, and turned into text, while call-stack
 * checks folded into integrity can replace the result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

internal static partial class ResourceStringCache {
	[Flags]
	private enum ResolveFlags {
		None = 0,
		Untrusted = 1,
		Reflection = 4,
		Trusted = 16
	}

	/// <summary>
	/// Collects the results of the call-stack checks and key setup; particular values select a
	/// fixed result, the token step and the text conversion.
	/// </summary>
	private static int integrity;

	private static byte[] publicKeyToken;

	private static int seed;

	private static ResolveFlags flags;

	private static int key;

	private static byte[] sharedKey;

	private static ResourceReader reader;

	/// <summary>
	/// Used when the header holds no shared key: a length for every entry's key, where -1 means
	/// each entry stores its own length.
	/// </summary>
	private static short sharedKeyLength;

	/// <summary>
	/// Also the lock object in GetString, so the reader, key and integrity are used by one thread
	/// at a time.
	/// </summary>
	private static Dictionary<int, string> cache;

	[MethodImpl(MethodImplOptions.NoInlining)]
	static ResourceStringCache() {
		int baseValue = -573694435;
		int offset = baseValue + -1585213660;
		cache = new Dictionary<int, string>((baseValue ^ 1566604472) + offset);
		int skip = 2;
		// Examines the frame two levels up, falling back to frame 1 of a full trace; the declaring
		// type of that frame's method picks the branch below.
		StackTrace stackTrace = new StackTrace(skip, false);
		skip -= 2;
		StackFrame frame = stackTrace.GetFrame(skip);
		int frameIndex = skip;
		if (frame == null) {
			stackTrace = new StackTrace();
			frameIndex = 1;
			frame = stackTrace.GetFrame(frameIndex);
		}
		int value = ~-(-~-~~-(-~~(-2091964938 + baseValue - offset))) ^ -~~-~-~-~(1339691333 ^ baseValue ^ offset);
		MethodBase method = frame != null ? frame.GetMethod() : null;
		if (frame != null) {
			value ^= -~~-~-~-~(1271034073 - baseValue + offset);
		}
		Type type = method != null ? method.DeclaringType : null;
		// Each branch sets a flag and XORs its own term into value; seed carries that result into
		// the key computed on the first Resolve.
		if (type == typeof(RuntimeMethodHandle)) {
			flags = ResolveFlags.Reflection | flags;
			value ^= baseValue + -1585212853 - offset + skip;
		}
		else if (type == null) {
			if (IsTrustedCaller(stackTrace, frameIndex)) {
				flags |= ResolveFlags.Trusted;
				value ^= ~-~-(-~~-~(1585196405 - baseValue ^ offset)) - skip;
			}
			else {
				value ^= -~-~-~~-~-~((baseValue ^ -1566637418) - offset);
				flags |= ResolveFlags.Untrusted;
			}
		}
		else {
			flags = ResolveFlags.Trusted | flags;
			value ^= -~-~-~~-~-~(1585196410 - baseValue ^ offset) - skip;
		}
		seed = value + seed;
	}

	/// <summary>
	/// The lock is held across Resolve, so two threads never move the shared stream's position at
	/// the same time.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string GetString(int id) {
		Dictionary<int, string> dictionary = cache;
		Monitor.Enter((object)dictionary);
		try {
			if (cache.TryGetValue(id, out var value)) {
				return value;
			}
			return Resolve(id, true);
		}
		finally {
			Monitor.Exit((object)dictionary);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string Resolve(int id, bool cacheResult) {
		int salt = 1754157721;
		int mix = -473468632 - salt;
		string result = null;
		// The loop exists only so that a redirect entry can restart with a new id; every other
		// path returns.
		while (true) {
			int keyValue;
			// First use only: open the stream, fix the key and settle integrity; later calls reuse
			// key through the else branch.
			if (reader == null) {
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				Assembly callingAssembly = Assembly.GetCallingAssembly();
				integrity |= (salt ^ 333439880) - mix;
				Assembly assembly = executingAssembly;
				StringBuilder nameBuilder = new StringBuilder();
				int chars = salt + 1010806491 + mix;
				nameBuilder.Append((char)chars).Append((char)(chars >> 16));
				chars = 64065840 - salt - mix;
				nameBuilder.Append((char)chars).Append((char)(chars >> 16));
				chars = -223286283 + salt ^ mix;
				nameBuilder.Append((char)chars).Append((char)(chars >> 16));
				chars = (-204641267 ^ salt) - mix;
				nameBuilder.Append((char)chars).Append((char)(chars >> 16));
				chars = 223826954 - salt + mix;
				nameBuilder.Append((char)chars).Append((char)(chars >> 16));
				chars = 330787868 ^ salt ^ mix;
				nameBuilder.Append((char)chars);
				Stream manifestResourceStream = assembly.GetManifestResourceStream(nameBuilder.ToString());
				// The resource is not in the project: every text is empty.
				if (manifestResourceStream == null) {
					return "";
				}
				int skip = 2;
				StackTrace stackTrace = new StackTrace(skip, false);
				integrity ^= 473475102 + salt + mix | skip;
				skip -= 2;
				StackFrame frame = stackTrace.GetFrame(skip);
				int frameIndex = skip;
				if (frame == null) {
					stackTrace = new StackTrace();
					frameIndex = 1;
					frame = stackTrace.GetFrame(frameIndex);
				}
				MethodBase method = frame != null ? frame.GetMethod() : null;
				integrity ^= skip + (330779798 ^ salt ^ mix);
				Type type = method != null ? method.DeclaringType : null;
				if (frame == null) {
					integrity ^= salt + 473687947 + mix;
				}
				bool suspicious = type == typeof(RuntimeMethodHandle);
				integrity ^= -473468472 - salt - mix;
				if (!suspicious) {
					suspicious = type == null;
					if (suspicious) {
						if (IsTrustedCaller(stackTrace, frameIndex)) {
							suspicious = false;
						}
						else {
							integrity ^= (-331061091 ^ salt) + mix;
						}
					}
				}
				if (suspicious == (stackTrace != null)) {
					integrity ^= 32;
				}
				integrity ^= salt + 313177424 ^ mix | skip + 1;
				reader = new ResourceReader(manifestResourceStream);
				// The first header value gives the shared key length; zero means the next value
				// gives the length used for each entry's key.
				short keyLength = (short)(reader.mki() ^ (short)(-~-~~-~-~-~(-313179277 - salt + mix)));
				if (keyLength == 0) {
					sharedKeyLength = (short)(reader.mki() ^ (short)(-~-~~-~-~-~(330792378 ^ salt ^ mix)));
				}
				else {
					sharedKey = reader.mkl(keyLength);
				}
				callingAssembly = executingAssembly;
				AssemblyName assemblyName = GetAssemblyName(callingAssembly);
				publicKeyToken = GetPublicKeyToken(assemblyName);
				// seed is consumed and cleared, so only this first setup includes the
				// constructor's stack check.
				keyValue = seed;
				seed = 0;
				long ticks = TickSource.hjj();
				keyValue ^= (int)(uint)ticks;
				keyValue ^= -1873595908 + salt - mix;
				keyValue ^= (salt ^ -1281364780) + mix;
				int initial = keyValue;
				int step = salt + 313183339 - mix;
				int mixed = initial;
				int chunkSeed = mixed;
				// Each value from the cursor is folded into mixed while step shrinks; Refresh runs
				// in finally even if iteration throws.
				Cursor<int> cursor = ((ISequence<int>)new SequenceIterators.SharedChunkIterator(-330779672 ^ salt ^ mix) { Current = chunkSeed }).GetEnumerator();
				try {
					while (((IItem)cursor).IsValid()) {
						int current = cursor.Current();
						mixed ^= current - step;
						step -= 3 + mixed >> 8;
					}
				}
				finally {
					if (cursor != null) {
						cursor.Refresh();
					}
				}
				int product = mixed + (salt + 1435299300 + mix) ^ (salt ^ -735263907) - mix;
				int shift = (salt + 473473925 + mix) * product % (-483613189 - salt ^ mix);
				keyValue ^= ~-(-~~-~-~((-445139250 ^ salt) - mix));
				keyValue = shift + keyValue;
				integrity = integrity & salt + 741903946 + mix ^ -473461844 - salt - mix;
				key = keyValue;
				if ((flags & ResolveFlags.Trusted) == ResolveFlags.None) {
					integrity = -473424670 - salt - mix;
				}
			}
			else {
				keyValue = key;
			}
			// For one particular integrity value, a fixed three-character string is returned
			// without reading the entry.
			if (integrity == (salt ^ 330819500 ^ mix)) {
				char[] value = new char[3];
				value[0] = (char)(-473468544 - salt - mix);
				value[1] = '0';
				value[2] = (char)(473468720 + salt + mix);
				result = new string(value);
				return result;
			}
			int position = id ^ 780972449 - salt - mix ^ keyValue;
			position ^= -855941446 + salt ^ mix;
			reader.fsl().Position = position;
			byte[] entryKey;
			if (sharedKey != null) {
				entryKey = sharedKey;
			}
			else {
				short length = (sharedKeyLength == -1) ? ((short)(reader.mki() ^ (330816439 ^ salt) - mix ^ position)) : sharedKeyLength;
				if (length == 0) {
					entryKey = null;
				}
				else {
					entryKey = reader.mkl(length);
					// Each key byte is XORed with one byte of key, cycling from lowest to highest:
					// i = 5 gives shift (5 & 3) << 3 = 8, the second-lowest byte.
					for (int i = 0; i != entryKey.Length; i++) {
						entryKey[i] ^= (byte)(key >> ((i & 3) << 3));
					}
				}
			}
			int header = reader.mkj() ^ position ^ -~-~~-(-~~(2010845146 + salt ^ mix)) ^ keyValue;
			// A redirect entry holds another id in four bytes; its cached value is returned at
			// once, otherwise the loop reads that entry instead.
			if (header == (salt ^ -330779658) + mix) {
				byte[] redirect = reader.mkl(4);
				id = salt + -1224193295 ^ mix ^ keyValue;
				id = (redirect[2] | redirect[3] << 16 | redirect[0] << 8 | redirect[1] << 24) ^ -id;
				if (cache.TryGetValue(id, out result)) {
					return result;
				}
				continue;
			}
			// Flag bits mark ASCII text, compression and no caching; the mask then leaves only the
			// stored byte count.
			bool isAscii = (header & (salt ^ -867650584) + mix) != 0;
			bool isCompressed = (header & salt + -1834300426 - mix) != 0;
			bool skipCache = (header & (-1547210456 - salt ^ mix)) != 0;
			header &= (-62344215 ^ salt) + mix;
			byte[] keyBytes = entryKey;
			byte[] data = reader.mkl(header);
			byte keyByte = keyBytes[1];
			int dataLength = data.Length;
			byte previous = (byte)(11 + dataLength ^ 7 + keyByte);
			uint generator = (keyBytes[0] | (uint)keyBytes[2] << 8) + ((uint)previous << 3);
			ushort pad = 0;
			// The generator advances on every even index, and its upper 16 bits serve two bytes,
			// low byte first. Each byte is also XORed with keyBytes[1] and with the previous
			// stored byte plus 3, so decoding chains on the stored bytes.
			for (int i = 0; i < dataLength; i++) {
				if ((1 & i) == 0) {
					generator = generator * (uint)(313397235 + salt - mix) + (uint)((-329002323 ^ salt) + mix);
					pad = (ushort)(generator >> 16);
				}
				byte padByte = (byte)pad;
				pad >>= 8;
				byte current = data[i];
				data[i] = (byte)(keyByte ^ current ^ previous + 3 ^ padByte);
				previous = current;
			}
			byte[] decoded = data;
			// This step runs when "a token exists" and "integrity differs from one value"
			// disagree. Token bytes cycle every 8 and are rotated left by 3 bits, so 0x81 becomes
			// 0x0C.
			if ((publicKeyToken != null) != (integrity != (311640944 + salt ^ mix))) {
				for (int i = 0; i < header; i++) {
					byte tokenByte = publicKeyToken[7 & i];
					tokenByte = (byte)((tokenByte << 3) | (tokenByte >> 5));
					decoded[i] = (byte)(decoded[i] ^ tokenByte);
				}
			}
			int check = integrity - 12;
			int textLength;
			byte[] text;
			if (!isCompressed) {
				textLength = header;
				text = decoded;
			}
			else {
				// A compressed entry begins with its expanded length, using byte 2 as lowest, then
				// bytes 3 and 0, with byte 1 highest.
				textLength = decoded[2] | decoded[0] << 16 | decoded[3] << 8 | decoded[1] << 24;
				text = new byte[textLength];
				Decompress(decoded, 4, text);
			}
			if (isAscii && check == (salt ^ 333444496) - mix) {
				char[] asciiChars = new char[textLength];
				for (int i = 0; i < textLength; i++) {
					asciiChars[i] = (char)text[i];
				}
				result = new string(asciiChars);
			}
			else {
				result = Encoding.Unicode.GetString(text, 0, text.Length);
			}
			check += -313183095 - salt + mix + (check & 3) << 5;
			// Unless check lands on one value, the text is replaced by a number formatted with a
			// one-character format string.
			if (check != (salt ^ 330290316 ^ mix)) {
				int number = header + id ^ salt + 314119790 - mix ^ check & (-473469413 - salt ^ mix);
				StringBuilder formatBuilder = new StringBuilder();
				int formatChar = (-330779824 ^ salt) + mix;
				formatBuilder.Append((char)(byte)formatChar);
				result = number.ToString(formatBuilder.ToString());
			}
			// Results are interned before caching. At a fixed cache count the stream is closed and
			// the reader, shared key and token are dropped, so a later miss runs the first-use
			// setup again.
			if (!skipCache & cacheResult) {
				result = string.Intern(result);
				cache[id] = result;
				if (cache.Count == (313179856 + salt ^ mix)) {
					reader.fsm();
					reader = null;
					sharedKey = null;
					publicKeyToken = null;
				}
			}
			return result;
		}
	}

	private static AssemblyName GetAssemblyName(Assembly assembly) {
		try {
			return assembly.GetName();
		}
		catch {
			return new AssemblyName(assembly.FullName);
		}
	}

	/// <summary>
	/// An empty token becomes null, so callers need only a null check.
	/// </summary>
	private static byte[] GetPublicKeyToken(AssemblyName assemblyName) {
		byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
		if (publicKeyToken != null && publicKeyToken.Length == 0) {
			publicKeyToken = null;
		}
		return publicKeyToken;
	}

	/// <summary>
	/// Checks the frame above frameIndex and returns true only when its assembly's token is 8 bytes
	/// with one particular first and last byte.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsTrustedCaller(StackTrace stackTrace, int frameIndex) {
		StackFrame frame = stackTrace.GetFrame(frameIndex + 1);
		Assembly assembly = frame?.GetMethod()?.DeclaringType?.Assembly;
		if (assembly != null) {
			AssemblyName assemblyName = GetAssemblyName(assembly);
			byte[] array = GetPublicKeyToken(assemblyName);
			if (array != null && array.Length == 8 && array[0] == 183 && array[7] == 137) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A flag byte comes before each group of eight items; a set bit marks a two-byte
	/// back-reference, and a clear bit marks one literal byte.
	/// </summary>
	private static void Decompress(byte[] source, int sourceIndex, byte[] target) {
		int written = 0;
		int flagBits = 0;
		int mask = 128;
		int total = target.Length;
		while (written < total) {
			mask <<= 1;
			if (mask == 256) {
				mask = 1;
				flagBits = source[sourceIndex++];
			}
			if ((flagBits & mask) != 0) {
				// The count is the top six bits of the first byte plus 3; the distance is its low
				// two bits followed by the second byte. So 0x0A, 0x05 copies 5 bytes from 517
				// back, and copying byte by byte lets distance 1 repeat the last byte.
				int count = (source[sourceIndex] >> 2) + 3;
				int distance = ((source[sourceIndex] << 8) | source[sourceIndex + 1]) & 0x3FF;
				sourceIndex += 2;
				int from = written - distance;
				// A reference reaching before the start of the output ends expansion and leaves
				// the rest of target zero.
				if (from < 0) {
					return;
				}
				while (--count >= 0 && written < total) {
					target[written++] = target[from++];
				}
			}
			else {
				target[written++] = source[sourceIndex++];
			}
		}
	}

	private sealed partial class ResourceReader {
		private Stream stream;

		private byte[] buffer;

		public ResourceReader(Stream stream) {
			this.stream = stream;
			buffer = new byte[4];
		}

		/// <summary>
		/// Reads a little-endian 16-bit value.
		/// </summary>
		public short mki() {
			stream.Read(buffer, 0, 2);
			return (short)(buffer[0] | buffer[1] << 8);
		}

		/// <summary>
		/// Reads a little-endian 32-bit value.
		/// </summary>
		public int mkj() {
			stream.Read(buffer, 0, 4);
			return buffer[0] | buffer[1] << 8 | buffer[2] << 16 | buffer[3] << 24;
		}

		/// <summary>
		/// Reads the next length bytes.
		/// </summary>
		public byte[] mkl(int length) {
			byte[] bytes = new byte[length];
			stream.Read(bytes, 0, length);
			return bytes;
		}

		public Stream fsl() {
			return stream;
		}

		public void fsm() {
			stream.Close();
		}
	}

	private static class TickSource {
		/// <summary>
		/// The tick value folded into the key. The resource's own value is not in the project, and
		/// a changing clock would move every entry, so it is fixed.
		/// </summary>
		public static long hjj() {
			return 0L;
		}
	}
}
