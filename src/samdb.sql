-- The samdb schema: only the tables and columns that PeltaRio reads.
CREATE TABLE IF NOT EXISTS category (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL DEFAULT '',
  itemindex INT NOT NULL DEFAULT 0
);

-- duration is in milliseconds; only songtype W and S are listed.
CREATE TABLE IF NOT EXISTS songlist (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  artist VARCHAR(255) NOT NULL DEFAULT '',
  title VARCHAR(255) NOT NULL DEFAULT '',
  album VARCHAR(255) NOT NULL DEFAULT '',
  duration INT NOT NULL DEFAULT 0,
  trackno INT NOT NULL DEFAULT 0,
  filename VARCHAR(255) NOT NULL DEFAULT '',
  songtype CHAR(1) NOT NULL DEFAULT 'S'
);

CREATE TABLE IF NOT EXISTS categorylist (
  categoryID INT NOT NULL,
  songID INT NOT NULL
);
