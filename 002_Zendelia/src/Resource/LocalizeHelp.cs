using System;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Zendelia.Control;

namespace Zendelia.Resource
{
    using RESOURCES = System.Resources;
	/// <summary> 
	/// Класс загружает строковые ресурсы из 
	/// файлов ресурсов. Для формирования файла ресурсов нужно 
	/// поместить в проект текстовый файл с расширением txt и кодировкой
    /// UTF-8 с именем вида <resource_name>.txt, где resource_name - имя файла ресурсов,
    /// который будет загружаться программой, а именно - <resource_name>.resources Текстовый
    /// файл состоит из пар строк. Первая строка содержит идентификатор, связь которого с его
    /// идентифицируемым объектом будет содержаться в вашей программе. Вторая строка каждой пары
    /// содердит значение, которое будет подставляться вместо идентификатора.</p>
    /// <p>После ввода файлов ресурсов проекта выделите текстовый файл, для текущей культуры и культуры
    /// по умолчанию. Из контекстного меню выберите пункт "Создать ресурсы". При этом будут 
    /// созданы необходимые файлы ресурсов.</p>
	/// </summary>
	public class LocalizeHelp
	{

        private static ResourceManager RM = null;
        private static string GLOBAL_PATH = "";
        private static bool RM_INIC = false;

        private System.Resources.ResourceManager rm = null;
        private bool devNoResource = false;
        /// <summary>
        /// Создает экземпляр класса, использующий общий менеджер ресурсов.
        /// </summary>
		public LocalizeHelp()
		{
            // Copies the shared manager as it is at construction. An instance made before
            // InicResource keeps null and always returns placeholders.
            rm = RM;
		}

        /// <summary>
        /// Создает экземпляр класса, 
        /// при этом разрешаются сообщения об ошибках, связянных с невозможностью загрузки 
        /// файла ресурсов.
        /// </summary>
        /// <param name="rm">Менеджер ресурсов.</param>
        public LocalizeHelp(ResourceManager rm)
        {
            this.rm = rm;
        }

        /// <summary>
		/// Создает экземпляр класса, 
        /// при этом разрешаются сообщения об ошибках, связянных с невозможностью загрузки 
        /// файла ресурсов.
		/// </summary>
		/// <param name="resourceName">Имя файла ресурсов (файла <resource_name>.resources)</param>
		/// <exception cref="Exception">Ошибка загрузки ресурсов.</exception>
        public LocalizeHelp(String resourceName)
        {
            if (resourceName == null)
            {
                rm = null;
                return;
            }
            // The folder comes from GLOBAL_PATH, so InicResource must run first; before that the
            // path is the empty string set in the field.
            rm = ResourceManager.CreateFileBasedResourceManager(
                       resourceName, GLOBAL_PATH, null);
        }

        /// <summary>
		/// Изменяет файл ресурсов класса, если экземпляр был создан конструктором без аргументов.
		/// </summary>
		/// <param name="name">Имя файла ресурсов (файла <resource_name>.resources)</param>
		/// <exception cref="Exception">Ошибка загрузки ресурсов.</exception>
        public void SetResourceName(String name)
        {
            // Replaces the manager for this instance only. The shared RM is not changed and
            // devNoResource stays as it was; a manager of this instance's own releases its files.
            if (rm != null && rm != RM)
            {
                rm.ReleaseAllResources();
            }
            rm = ResourceManager.CreateFileBasedResourceManager(
                       name, GLOBAL_PATH, null);

        }
        /// <value>
        /// Свойство, используемое для получения 
        /// объекта, отвечающего за отображение ресурсов.
        /// </value>
        [Browsable(false)]
        public RESOURCES.ResourceManager ResManager
        {
            get
            {
                return rm;
            }
        }
        /// <summary>
		/// Загружает строку по заданному идентификатору из ресурса для заданной культуры.
		/// </summary>
		/// <param name="id">Идентификатор строки в файле ресурсов</param>
		/// <returns>Значение, соответствующее идентификатору.</returns>
        public virtual string Loc(string id)
        {
            // A derived class can override this to change lookup while LocNotSyncron keeps the
            // locked behaviour.
            return LocNotSyncron(id);
        }
        /// <summary>
        /// Загружает строку по заданному идентификатору из ресурса для текущей культуры
        /// с блокировкой экземпляра на время загрузки.
        /// </summary>
        /// <param name="id">Идентификатор строки в файле ресурсов</param>
        /// <returns>Значение, соответствующее идентификатору.</returns>
        public string LocNotSyncron(string id)
        {
            String ret;
            // Every call on the same instance goes through this lock, so one failed read sets
            // devNoResource once and shows the error window once.
            lock (this)
            {
                ret = null;
                // Until InicResource has run, every instance returns a placeholder, even one built
                // with its own ResourceManager. Example: id "Title" before initialization gives "?
                // Title".
                if (!RM_INIC || rm == null) return "? " + id;
                try
                {
                    if (!devNoResource)
                    {
                        ret = rm.GetString(id,
                            Thread.CurrentThread.CurrentCulture);
                    }
                }
                catch (Exception e)
                {
                    // After the first failure this instance stops reading and returns placeholders
                    // from then on, so a missing or broken file shows the error once instead of on
                    // every lookup.
                    devNoResource = true;
                    MessForm.Show(e.Message,"File error!");
                }
                // A key missing from the file makes GetString return null, and that null becomes
                // the same "? " + id placeholder, so the caller never gets null.
                return ret != null ? ret : "? " + id;
            }
        }
        /// <summary>
        /// Предоставляет путь к файлу ресурсов с заданным именем.
        /// </summary>
        /// <returns>Путь к родительскому каталогу, в котором находятся файлы ресурсов программы</returns>
        public static string GetGlobalPath()
        {
            return GLOBAL_PATH;
        }
        /// <summary>
        /// Задает начальное имя файла ресурсов. Имя файла ресурсов представляет часть имени
        /// <br><i>resource_name</i>.resources. Его следует использовать для определения имени файла 
        /// ресурсов програмной оболочки. При использовании этого метода вначале следует задать 
        /// имя файла ресурсов, после чего в любом месте программы в коде можно использовать вызов
        /// <code>LocalizeHelp.Loc()</code> без параметров.
        /// </summary>
        /// <param name="name">Имя файла ресурсов (без расширений, путей и т.п.).</param>
        /// <param name="path">Начальная папка, где следует искать сами файлы ресурсов.</param>
        public static void InicResource(string name, string path)
        {
            // Creating the manager does not open a file yet, so a bad name or path shows up only
            // at the first lookup, through the error window.
            RM = ResourceManager.CreateFileBasedResourceManager(
                                name, path, null);
            GLOBAL_PATH = path;
            // This flag is set last, after RM and GLOBAL_PATH, because the lookup check relies on
            // it.
            RM_INIC = true;
        }
        /// <summary>
        /// Задает начальное имя файла ресурсов и начальное место расположения файлов ресурсов. 
        /// Имя файла ресурсов представляет часть имени <br><i>resource_name</i>.resources. Его 
        /// следует использовать для определения имени файла ресурсов програмной оболочки. При 
        /// использовании этого метода следует использовать соглашение о размещении файлов с ресурсами
        /// в начальной папке. Они должны лежать в начальной папке <code>Lng</code>.
        /// <p> При использовании этого метода вначале следует задать 
        /// имя файла ресурсов, после чего в любом месте программы в коде можно использовать вызов
        /// <code>LocalizeHelp.Loc()</code> без параметров.
        /// </p>
        /// </summary>
        /// <param name="name">Имя файла ресурсов (без расширений, путей и т.п.).</param>
        public static void InicResource(string name)
        {
            // Начальная папка - для файла .exe, сос.<Lng>.
            String startPath = Path.GetDirectoryName(Application.ExecutablePath);
            // The path ends with a separator. Example: a program in C:\App looks for its resources
            // in C:\App\Lng\, in a subfolder per culture.
            InicResource(name, startPath + "\\Lng\\");
        }
    }
}
