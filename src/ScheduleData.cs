/*
 * Holds the whole schedule document in memory, four lists plus three code counters, and reads or
 * writes it as one file through BinaryFormatter. Load and Save must handle the same nine values in
 * the same order: an id string, a version number, the contents, composition, BGM and
 * irregular-data lists, then the three counters. Load sends every type name in the stream through
 * ScheduleDataBinder, which rejects anything outside a short allowed set. Setting Modified raises
 * ModifyChanged, while Clear resets the flag silently.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using VallanexLibrary;

namespace AirTime
{
    public class ScheduleData
    {
        List<Contents> contentsList;
        List<Composition> compositionList;
        List<BGM> bgmList;
        List<IrregularData> irregularDataList;
        /// <summary>
        /// Counters saved and restored with the lists. Clear resets each to 0, and nothing in this
        /// class increments them.
        /// </summary>
        int lastContentsCode;
        int lastCompositionCode;
        int lastBGMCode;
        bool modified;

        public EventHandler ModifyChanged;

        /// <summary>
        /// Returns the live list. Clear and Load assign new list instances, so callers must re-read
        /// these properties after either call instead of keeping an old reference.
        /// </summary>
        public List<Contents> ContentsList
        {
            get { return contentsList; }
        }

        public List<Composition> CompositionList
        {
            get { return compositionList; }
        }

        public List<BGM> BGMList
        {
            get { return bgmList; }
        }

        public List<IrregularData> IrregularDataList
        {
            get { return irregularDataList; }
        }

        /// <summary>
        /// Written as the first two values of every file. Load stores whatever it reads here
        /// without comparing it.
        /// </summary>
        string docID;
        int DocVersion;

        public int LastContentsCode
        {
            get { return lastContentsCode; }
            set { lastContentsCode = value; }
        }

        public int LastCompositionCode
        {
            get { return lastCompositionCode; }
            set { lastCompositionCode = value; }
        }

        public int LastBGMCode
        {
            get { return lastBGMCode; }
            set { lastBGMCode = value; }
        }

        /// <summary>
        /// Setting raises ModifyChanged every time, even when the value does not change.
        /// </summary>
        public bool Modified
        {
            get { return modified; }
            set
            {
                modified = value;
                if (ModifyChanged != null)
                {
                    ModifyChanged(this, EventArgs.Empty);
                }
            }
        }

        public ScheduleData()
        {
            Clear();
        }

        /// <summary>
        /// Assigns modified directly rather than through Modified, so clearing never raises
        /// ModifyChanged.
        /// </summary>
        public void Clear()
        {
            contentsList = new List<Contents>();
            compositionList = new List<Composition>();
            bgmList = new List<BGM>();
            irregularDataList = new List<IrregularData>();
            lastContentsCode = 0;
            lastCompositionCode = 0;
            lastBGMCode = 0;
            modified = false;
        }

        /// <summary>
        /// Returns false when the file is missing, or after showing an error when a
        /// SerializationException occurs. Clear has already run in both cases.
        /// </summary>
        public bool Load(string fileName)
        {
            Clear();

            if (!File.Exists(fileName))
            {
                return false;
            }

            FileStream fileStream = File.OpenRead(fileName);
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            // The binder is asked for each type in the stream. A rejected type throws
            // SerializationException, which the catch below turns into the error message and
            // false.
            binaryFormatter.Binder = new ScheduleDataBinder();

            try
            {
                docID = (string)binaryFormatter.Deserialize(fileStream);
                DocVersion = (int)binaryFormatter.Deserialize(fileStream);
                contentsList = (List<Contents>)binaryFormatter.Deserialize(fileStream);
                compositionList = (List<Composition>)binaryFormatter.Deserialize(fileStream);
                bgmList = (List<BGM>)binaryFormatter.Deserialize(fileStream);
                irregularDataList = (List<IrregularData>)binaryFormatter.Deserialize(fileStream);
                lastContentsCode = (int)binaryFormatter.Deserialize(fileStream);
                lastCompositionCode = (int)binaryFormatter.Deserialize(fileStream);
                lastBGMCode = (int)binaryFormatter.Deserialize(fileStream);
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                ApplicationMessage.ShowErrorMessage("スケジュールデータの読込みに失敗しました。");
                return false;
            }
            finally
            {
                fileStream.Close();
            }
            return true;
        }

        /// <summary>
        /// Returns false only after a SerializationException; other exceptions, such as IO errors,
        /// propagate to the caller.
        /// </summary>
        public bool Save(string fileName)
        {
            docID = "ANNO";
            DocVersion = 10;

            //１年以上前の変更は削除
            DateTime dateLine = DateTime.Today.AddYears(-1);
            // Entries dated strictly before one year ago are removed from the in-memory list, not
            // just left out of the file. After RemoveAt the next entry shifts into index i, so --i
            // makes the loop test that index again. For example, if entries 0 and 1 are both old,
            // removing 0 moves the second one to 0, and the loop checks 0 again instead of
            // skipping it.
            for (int i = 0; i < irregularDataList.Count; i++)
            {
                if (irregularDataList[i].Date < dateLine)
                {
                    irregularDataList.RemoveAt(i);
                    --i;
                }
            }

            // Creates the target folder first, because File.Create fails when the directory is
            // missing. File.Create truncates any existing file.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            FileStream fileStream = File.Create(fileName);
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            try
            {
                binaryFormatter.Serialize(fileStream, docID);
                binaryFormatter.Serialize(fileStream, DocVersion);
                binaryFormatter.Serialize(fileStream, contentsList);
                binaryFormatter.Serialize(fileStream, compositionList);
                binaryFormatter.Serialize(fileStream, bgmList);
                binaryFormatter.Serialize(fileStream, irregularDataList);
                binaryFormatter.Serialize(fileStream, lastContentsCode);
                binaryFormatter.Serialize(fileStream, lastCompositionCode);
                binaryFormatter.Serialize(fileStream, lastBGMCode);
            }
            catch (System.Runtime.Serialization.SerializationException exception)
            {
                ApplicationMessage.ShowErrorMessage("スケジュールデータの保存に失敗しました。" + exception.ToString());
                return false;
            }
            finally
            {
                fileStream.Close();
            }
            return true;
        }
        
        /// <summary>
        /// Returns a new array of the same sixteen fixed values on each call, without looking at
        /// the stored data.
        /// </summary>
        public int[] GetUsedColors()
        {
            return new int[] { 51, 102, 153, 204, 13056, 13107, 13158, 13209, 13260, 26112, 26163, 26214, 26265, 26316, 39168, 39219 };
        }


        /// <summary>
        /// Each Get*ObjectList returns a new List&lt;object&gt; with the same element references.
        /// Each Set*ObjectList clears the current list instance and refills it, casting every
        /// element back to the list's type.
        /// </summary>
        public List<object> GetContentsObjectList()
        {
            return contentsList.ConvertAll(new Converter<Contents, object>(ContentsToObject));
        }

        public void SetContentsObjectList(List<object> objectList)
        {
            contentsList.Clear();
            contentsList.AddRange(objectList.ConvertAll(new Converter<object, Contents>(ObjectToContents)));
        }

        static object ContentsToObject(Contents contents)
        {
            return contents;
        }

        static Contents ObjectToContents(object obj)
        {
            return (Contents)obj;
        }


        public List<object> GetCompositionObjectList()
        {
            return compositionList.ConvertAll(new Converter<Composition, object>(CompositionToObject));
        }

        public void SetCompositionObjectList(List<object> objectList)
        {
            compositionList.Clear();
            compositionList.AddRange(objectList.ConvertAll(new Converter<object, Composition>(ObjectToComposition)));
        }

        static object CompositionToObject(Composition composition)
        {
            return composition;
        }

        static Composition ObjectToComposition(object obj)
        {
            return (Composition)obj;
        }


        public List<object> GetBGMObjectList()
        {
            return bgmList.ConvertAll(new Converter<BGM, object>(BGMToObject));
        }

        public void SetBGMObjectList(List<object> objectList)
        {
            bgmList.Clear();
            bgmList.AddRange(objectList.ConvertAll(new Converter<object, BGM>(ObjectToBGM)));
        }

        static object BGMToObject(BGM bgm)
        {
            return bgm;
        }

        static BGM ObjectToBGM(object obj)
        {
            return (BGM)obj;
        }

        /// <summary>
        /// Limits which types Load may create. Type.GetType is called without throwing, so an
        /// unknown name yields null and is rejected with the same SerializationException as a
        /// disallowed type.
        /// </summary>
        private sealed class ScheduleDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowedType(type))
                {
                    throw new SerializationException("Unexpected type: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Recurses through array element types and generic arguments, and accepts only
            /// List&lt;&gt; as a generic. For example, List&lt;int&gt; passes because int is
            /// primitive, while Dictionary&lt;string,int&gt; fails at the definition check. A
            /// non-generic type passes if it comes from this assembly or is a primitive, an enum,
            /// string, DateTime, TimeSpan, decimal, Guid or Color.
            /// </summary>
            private static bool IsAllowedType(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowedType(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    if (type.GetGenericTypeDefinition() != typeof(List<>))
                    {
                        return false;
                    }
                    foreach (Type argument in type.GetGenericArguments())
                    {
                        if (!IsAllowedType(argument))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                if (type.Assembly == typeof(ScheduleData).Assembly)
                {
                    return true;
                }
                return type.IsPrimitive || type.IsEnum
                    || type == typeof(string) || type == typeof(DateTime) || type == typeof(TimeSpan)
                    || type == typeof(decimal) || type == typeof(Guid)
                    || type == typeof(System.Drawing.Color);
            }
        }
    }
}
