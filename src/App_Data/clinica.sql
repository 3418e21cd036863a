-- Esquema de la base clinica y partes del cuerpo iniciales
CREATE TABLE partedelcuerpo (
    idpartedelcuerpo serial PRIMARY KEY,
    nombre varchar(100) NOT NULL
);

INSERT INTO partedelcuerpo (nombre) VALUES ('Cabeza'), ('Tórax'), ('Abdomen'), ('Brazos'), ('Piernas');

-- Sintomas; femenino y masculino: 1 SI, 2 NO
CREATE TABLE sintoma (
    idsintoma serial PRIMARY KEY,
    descripcion varchar(200) NOT NULL,
    idpartedelcuerpo integer NOT NULL REFERENCES partedelcuerpo (idpartedelcuerpo),
    idsubpartedelcuerpo integer,
    prioridad varchar(50),
    femenino integer,
    masculino integer,
    observaciones text
);
